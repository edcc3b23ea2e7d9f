/*
 * Builds and reads a container that holds several frames in one stream: a 16-byte header, then a
 * table of 4-byte big-endian frame sizes, then the frames back to back in table order.
 * CreateContainer writes the header with width and height, AppendFrame grows the size table and
 * adds a frame, and GetFrame finds frame N by summing the sizes of the frames before it. The mask
 * overload of Mux appends a second container's table and frames, without its header, puts its
 * count in header bytes 14-15 for GetMaskFrame, adds one more stream after that, and writes
 * everything to a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ImagerXA
{
    static class Container
    {
        /// <summary>
        /// Bytes 12-13 will hold the frame count that AppendFrame increments, and bytes 14-15 the
        /// mask count that Mux fills; both start at zero. The returned stream is positioned at 16,
        /// right after the header, and every mode other than Photo takes the default signature.
        /// </summary>
        public static MemoryStream CreateContainer(int Width, int Height, Imager.ModeEnum ConfigMode = Imager.ModeEnum.Standard)
        {
            switch (ConfigMode)
            {
                case Imager.ModeEnum.Photo:
                    {
                        byte[] Header = new byte[] { 0x23, 81, 53, 80, 72, 51, 71, 49 }; //Signature: #Q5PH3G1 //Header Format #Q5PH3G1 LL WW HH [idx0 Qty][idx0 size]...[id I qty]...[alpha index0][alpha qty]...[photo aplha index0][qty]..... Content
                        // Resizing pads the eight signature bytes with zeros up to sixteen.
                        Array.Resize(ref Header, 16);

                        // The value is stored as 16-bit little-endian, so a Width of 640 gives 128
                        // then 2; a value above 65535 or below zero makes Convert.ToByte throw
                        // OverflowException.
                        Header[8] = System.Convert.ToByte(Width % 256);
                        Header[9] = System.Convert.ToByte(Width / 256);
                        Header[10] = System.Convert.ToByte(Height % 256);
                        Header[11] = System.Convert.ToByte(Height / 256);

                        MemoryStream Container = new MemoryStream();

                        Container.Write(Header, 0, 16);


                        return (Container);
                    }
                default:
                    {
                        byte[] Header = new byte[] { 0x23, 81, 53, 68, 88, 51, 71, 49 }; //Signature: #Q5DX3G1 //Header Format #Q5DX3G1 LL WW HH [idx0 Qty][idx0 size]...[id I qty]...[alpha index0][alpha qty]...[photo aplha index0][qty]..... Content
                        Array.Resize(ref Header, 16);

                        Header[8] = System.Convert.ToByte(Width % 256);
                        Header[9] = System.Convert.ToByte(Width / 256);
                        Header[10] = System.Convert.ToByte(Height % 256);
                        Header[11] = System.Convert.ToByte(Height / 256);

                        MemoryStream Container = new MemoryStream();

                        Container.Write(Header, 0, 16);


                        return (Container);
                    }
            }


        }
        
        /// <summary>
        /// Every byte after the size table is treated as frame data, so frames must be appended
        /// before anything else, such as mask data, follows them.
        /// </summary>
        public static void AppendFrame(ref MemoryStream Container, ref MemoryStream Frame) //No Alpha No Photo.
        {
            int III = 0;
            byte[] Qty = new byte[2];
            int Shift = 0;
            int FrameSize = 0;
            byte[] Content = null;

            Container.Position = 12;
            Container.Read(Qty, 0, 2);
            III = System.Convert.ToInt32(Qty[0]) + 256 * System.Convert.ToInt32(Qty[1]);
            // Shift is where the size table ends and the frame data begins; with two frames
            // already stored it is 16 + 8 = 24.
            Shift = 16 + (III << 2);    //  Shift = 16 + (III * 4)

            int NewIII = III + 1;

            Qty[0] = System.Convert.ToByte(NewIII % 256);
            Qty[1] = System.Convert.ToByte(NewIII / 256);

            Container.Position = 12;
            Container.Write(Qty, 0, 2);    //Increment Container Index

            // The existing frame data is read out and written back four bytes later to make room
            // for the new entry at Shift; with two frames, the entry lands at 24 and the data
            // moves from 24 to 28. This leaves Position at the new end of the stream.
            if (III > 0)
            {
                FrameSize = System.Convert.ToInt32(Container.Length) - Shift;
                Content = new byte[FrameSize];

                Container.Position = Shift;
                Container.Read(Content, 0, FrameSize);

                Container.Position = Shift;
                Container.Write(QuadConvert(System.Convert.ToInt32(Frame.Length)), 0, 4);         //Can be reduced to 3
                Container.Write(Content, 0, FrameSize);
            }
            else
            {
                // With no frames yet, the entry goes at 16 and the frame follows at 20.
                Container.Position = Shift;
                Container.Write(QuadConvert(System.Convert.ToInt32(Frame.Length)), 0, 4);         //Can be reduced to 3
            }

            // MemoryStream.WriteTo writes the frame's whole buffer regardless of Frame.Position.
            Frame.WriteTo(Container);   //concatenate the frame to the container
        }
        
        //position 12 - 13			# of unique images present
        //position 16 - 4#uImg 		Size of image 0
        //position 20 - 4#uImg 		Size of image 1
        //position 16 + 4#uImg + #Img) .... End of File
        
        public static byte[] QuadConvert(int Value)
        {
            // All four bytes are set, big-endian (byte 0 high, byte 3 low); example: 1000 gives
            // {0, 0, 3, 232}.
            byte[] ValStack = new byte[4];

            // Byte 2 goes through a double: 1000 % 65536 / 256 = 3.90625, which truncates to 3. A
            // negative Value makes the remainders negative, and Convert.ToByte then throws
            // OverflowException.
            double rQuot = 0;

            ValStack[0] = System.Convert.ToByte((Value >> 24) & 0xFF);
            ValStack[1] = System.Convert.ToByte((Value >> 16) & 0xFF);
            rQuot = Value % 65536;
            rQuot = rQuot / 256;

            ValStack[2] = System.Convert.ToByte(System.Math.Truncate(rQuot));
            ValStack[3] = System.Convert.ToByte((Value % 256));

            return (ValStack);
        }

        public static MemoryStream GetFrame(ref MemoryStream Container, int Index, ref List<string> cRetError)
        {
            int III = 0;
            int ContainerIndex = 0;
            int i = 0;
            int Shift = 0;
            byte[] FrameIndex = new byte[4];

            Container.Position = 12;
            Container.Read(FrameIndex, 0, 4);
            // The count is little-endian at 12..13, while each entry size is read big-endian from
            // its 4-byte entry.
            III = System.Convert.ToInt32(FrameIndex[0]) + System.Convert.ToInt32(FrameIndex[1]) * 256;   //Image Number Count (Qty)

            // Index is 1-based; zero, a negative number or anything past the count adds a message
            // and returns null.
            if (Index > III || Index <= 0)
            {
                cRetError.Add("Invalid Index");
                return null;
            }

            // This is the entry for frame Index; Index 3, for example, reads bytes 24-27.
            ContainerIndex = 16 + (Index - 1) * 4;

            Container.Position = ContainerIndex;
            Container.Read(FrameIndex, 0, 4);

            int FrameSize = (FrameIndex[0] << 24) + (FrameIndex[1] << 16) + (FrameIndex[2] << 8) + FrameIndex[3];

            // The data starts after the whole table, and the sizes of frames 1 to Index-1 are
            // added to reach the requested frame; with three frames and Index 3, Shift = 28 +
            // size1 + size2.
            Shift = 16 + (III << 2);    //Shift = 16 + (III * 4)
            int MySize = 0;
            int MaxSize = 0;
            if (Index > 1)
            { 
                for (i = 0; i <= Index - 2; i++)
                {
                    MySize = 16 + i * 4;

                    Container.Position = MySize; // Read the whole 4-byte entry.
                    Container.Read(FrameIndex, 0, 4);

                    MaxSize = (FrameIndex[0] << 24) + (FrameIndex[1] << 16) + (FrameIndex[2] << 8) + FrameIndex[3];

                    Shift += MaxSize;
                }
            }

            byte[] Frame = null;
            Frame = new byte[FrameSize];

            Container.Position = Shift;
            Container.Read(Frame, 0, FrameSize);

            //Convert to Stream

            MemoryStream FrameStream = new MemoryStream();

            // The returned stream is positioned at its end, so a reader must reset Position to 0
            // first.
            FrameStream.Write(Frame, 0, FrameSize);
            return (FrameStream);

        }
        
        /// <summary>
        /// This follows the same lookup as GetFrame, but the table starts at MaskShift and the
        /// count comes from header bytes 14-15, which the mask Mux overload fills. In a file
        /// written by that overload, the mask table starts where the image frames end: 16 + 4 ×
        /// frame count + the sum of their sizes.
        /// </summary>
        public static MemoryStream GetMaskFrame(ref MemoryStream Container, int Index, int MaskShift, ref List<string> cRetError)
        {
            //Index   Index value of the frame 1-N
            //Shift   Transform Container Index to File index
            int III = 0;
            int ContainerIndex = 0;
            int i = 0;
            int Shift = 0;
            byte[] FrameIndex = new byte[4];

            Container.Position = 12;
            Container.Read(FrameIndex, 0, 4);
            III = System.Convert.ToInt32(FrameIndex[2]) + System.Convert.ToInt32(FrameIndex[3]) * 256; //Image Number Count (Qty)

            if (Index > III || Index <= 0)
            {
                cRetError.Add("Invalid Index");
                return null;
            }

            ContainerIndex = MaskShift + (Index - 1) * 4;

            Container.Position = ContainerIndex;
            Container.Read(FrameIndex, 0, 4);

            int FrameSize = (FrameIndex[0] << 24) + (FrameIndex[1] << 16) + (FrameIndex[2] << 8) + FrameIndex[3];

            // The mask data starts right after the mask table, at MaskShift + 4 × count.
            Shift = MaskShift + (III << 2); //Shift = MaskShift + (III * 4)
            int MySize = 0;
            int MaxSize = 0;
            if (Index > 1)
            {
                for (i = 0; i <= Index - 2; i++)
                {
                    MySize = MaskShift + i * 4;

                    Container.Position = MySize; // Read the whole 4-byte entry.
                    Container.Read(FrameIndex, 0, 4);

                    MaxSize = (FrameIndex[0] << 24) + (FrameIndex[1] << 16) + (FrameIndex[2] << 8) + FrameIndex[3];

                    Shift += MaxSize;
                }
            }

            byte[] Frame = null;
            Frame = new byte[FrameSize];

            Container.Position = Shift;
            Container.Read(Frame, 0, FrameSize);

            //Convert to Stream

            MemoryStream FrameStream = new MemoryStream();

            FrameStream.Write(Frame, 0, FrameSize);
            return (FrameStream);
        }
        
        public static void SaveContainer(ref MemoryStream ImgContainer, string Path, ref List<string> cRetError)
        {
            // FileMode.Create truncates an existing file. The file is opened before the try, so an
            // error while opening it reaches the caller instead of cRetError.
            FileStream MyStream = new FileStream(Path, FileMode.Create);
            try
            {
                ImgContainer.WriteTo(MyStream);
                // After a successful write the container is disposed, so the caller cannot use it
                // again; after a failed write it stays open.
                ImgContainer.Dispose();
                MyStream.Close();
                MyStream.Dispose();
            }
            catch (Exception Err)
            {
                cRetError.Add(Err.Message);
                MyStream.Close();
                MyStream.Dispose();
            }
            
        }
        
        /// <summary>
        /// The output is the image header, frame table and frames, then the mask table and mask
        /// frames, then all of Cp. The method disposes all three streams, sets the caller's
        /// references to null through ref, and returns true on every path that does not throw.
        /// </summary>
        public static Boolean Mux(string Path, ref MemoryStream ImgCtn, ref MemoryStream MaskCtn, ref MemoryStream Cp) //Mask
        {
            //Regeneate Header
            //Header #Q5########## LWW HH ALPHA MASK COUNT	//Img Ind N, Img Count N, Image Size illimiated
            byte[] Hdr = new byte[2];
            MaskCtn.Position = 12;
            // The mask container's frame count becomes the image container's mask count.
            MaskCtn.Read(Hdr, 0, 2);

            ImgCtn.Position = 14;
            ImgCtn.Write(Hdr, 0, 2);

            ImgCtn.Position = ImgCtn.Length;
            // Starting at 16 skips the mask container's header and copies its size table and
            // frames.
            MaskCtn.Position = 16;
            MaskCtn.CopyTo(ImgCtn);   //Append Mask To the End

            ImgCtn.Position = ImgCtn.Length;    //Increment Stream Ptr to end of file
            // Cp is copied from its start, wherever its Position was left.
            Cp.Position = 0;
            Cp.CopyTo(ImgCtn);

            MaskCtn.Close();
            MaskCtn.Dispose();
            MaskCtn = null;

            Cp.Close();
            Cp.Dispose();
            Cp = null;

            FileStream MyStream = new FileStream(Path, FileMode.Create);
            ImgCtn.WriteTo(MyStream);

            ImgCtn.Dispose();
            MyStream.Close();
            MyStream.Dispose();
            ImgCtn = null;
            return (true);
        }
        
        /// <summary>
        /// This works like the mask overload without mask data: header bytes 14-15 stay as they
        /// were, which is zero for a container from CreateContainer, and Cp follows the frames
        /// directly.
        /// </summary>
        public static Boolean Mux(string Path, ref MemoryStream ImgCtn, ref MemoryStream Cp) //Cpn
        {
            ImgCtn.Position = ImgCtn.Length;    //Increment Stream Ptr to end of file
            Cp.Position = 0; ;
            Cp.CopyTo(ImgCtn);

            Cp.Close();
            Cp.Dispose();
            Cp = null;

            FileStream MyStream = new FileStream(Path, FileMode.Create);
            ImgCtn.WriteTo(MyStream);
            ImgCtn.Dispose();
            MyStream.Close();
            MyStream.Dispose();
            ImgCtn = null;
            return (true);
        }
        
        public static MemoryStream AppendMask(ref MemoryStream ImgContainer, ref MemoryStream MaskContainer, ref List<string> cRetError)
        {
            return new MemoryStream();
        }

        public static MemoryStream AppendCpn(ref MemoryStream ImgContainer, ref XmlDocument CX, ref List<string> cRetError)
        {
            return new MemoryStream();
        }

        public static MemoryStream UpdatePalet(ref MemoryStream Container, List<string> PaletColors)
        {
            return Container;
        }

        public static void ContainerSplit(string Path, string OutputDirectory, string OutputFileRoot, int InitIndex, int HShift,int VShift, int Page, ref List<string> cRetError)
        {
        }
    }
}
