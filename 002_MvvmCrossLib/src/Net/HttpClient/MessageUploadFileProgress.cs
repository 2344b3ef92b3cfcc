/*
 * Reports upload progress as byte and part counters and turns them into whole percentages.
 */
using System;

namespace MvvmCrossLib.Net.HttpClient
{
    public class MessageUploadFileProgress
    {
        public long BytesUploadded;
        public long CurrentPart;
        public long TotalParts;
        public long TotalBytes;

        public int PartPercentage
        {
            get
            {
                // Integer division truncates, for example part 1 of 3 gives 33. With no parts it
                // gives 0 instead of dividing by zero.
                return TotalParts > 0 ? Convert.ToInt16(CurrentPart * 100 / TotalParts) : 0;
            }
        }

        public int Percantage
        {
            get
            {
                // For example, 512 of 2048 bytes gives 25. It gives 0 while TotalBytes is 0.
                return TotalBytes != 0 ? Convert.ToInt16(BytesUploadded * 100 / TotalBytes) : 0;
            }
        }
    }
}
