/*
 * Event payloads: a read's parsed messages with its raw text, and a finished set of content
 * details.
 */
using System;
using System.Collections.Generic;

namespace KaleidescapeMediaInterface
{
    public class dataRecievedEventArgs : EventArgs
    {
        public List<EventMessage> eventMessage;
        public String rawdata;
    }

    public class contentDetailsEventArgs : EventArgs
    {
        public ContentDetails contentDetails;
    }
}
