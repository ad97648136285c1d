using System;
using Catalog;

namespace Dispatching
{
    /// <summary>State-change data of a job.</summary>
    public class Dispatcher : EventArgs
    {
        public readonly JobDispatcher Job;

        public Dispatcher(JobDispatcher job)
        {
            Job = job;
        }
    }
}
