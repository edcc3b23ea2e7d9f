/*
 * Plain value pair holding a file path and a sender number.
 */
namespace ServiceBoot
{
    public struct DataButton
    {
        public string FilePath;
        public int SenderID;
    };


}
