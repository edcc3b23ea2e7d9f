namespace Com.Torvodor.Whisplib {
}
