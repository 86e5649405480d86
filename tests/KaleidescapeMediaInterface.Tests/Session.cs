/*
 * Connects a Kaleidescape to a port, starts its reader and collects its events into blocking
 * queues, so the test thread can wait for what the background reader produced. nextRead waits up
 * to five seconds for a read and fails the test otherwise; next walks the messages across reads in
 * arrival order and drops those that don't match.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using KaleidescapeMediaInterface;
using Xunit;

namespace KaleidescapeMediaInterface.Tests
{
    //the library connected and subscribed as MainWindow does it, its events collected
    internal class Session
    {
        public Kaleidescape player;
        public BlockingCollection<dataRecievedEventArgs> reads = new BlockingCollection<dataRecievedEventArgs>();
        public BlockingCollection<ContentDetails> details = new BlockingCollection<ContentDetails>();
        /// <summary>
        /// Holds messages from a read that next has not handed out yet; only the test thread
        /// touches it.
        /// </summary>
        private Queue<EventMessage> pending = new Queue<EventMessage>();

        public Session(int port)
        {
            player = new Kaleidescape("127.0.0.1", port);
            // The handlers are attached before listen starts the reader, so no read is missed.
            player.dataRecieved += (sender, e) => reads.Add((dataRecievedEventArgs)e);
            player.contentDetailsChanged += (sender, e) => details.Add(((contentDetailsEventArgs)e).contentDetails);
            player.listen();
        }

        //the next read, waiting a few seconds at most
        public dataRecievedEventArgs nextRead()
        {
            Assert.True(reads.TryTake(out dataRecievedEventArgs read, 5000), "nothing was read");
            return read;
        }

        //the next parsed message that matches, in the order received
        public EventMessage next(Func<EventMessage, bool> match)
        {
            while (true)
            {
                while (pending.Count == 0)
                {
                    // A read can hold no messages (a partial line), so this keeps taking reads
                    // until one yields something.
                    nextRead().eventMessage.ForEach(pending.Enqueue);
                }
                EventMessage message = pending.Dequeue();
                if (match(message))
                {
                    return message;
                }
            }
        }
    }
}
