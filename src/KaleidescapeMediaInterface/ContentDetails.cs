using System;

namespace KaleidescapeMediaInterface
{
    /// <summary>
    /// A movie's details, filled from CONTENT_DETAILS lines of the same names
    /// </summary>
    public class ContentDetails
    {
        /// <summary>
        /// Names must match CONTENT_DETAILS field names exactly, since handle() fills them by
        /// reflection.
        /// </summary>
        public String Content_handle;
        public String Title;
        public String Year;
        public String Rating;
        public String Aspect_ratio;
    }
}
