/*
 * Base for decoded messages; stamps each one with the local time at construction.
 */
using System;

namespace Aperio.Messages
{
    public abstract class AperioMessage
    {
        private DateTime receiveTime = DateTime.Now;
        public DateTime ReceiveTime
        {
            get { return receiveTime; }
        }





    }
}
