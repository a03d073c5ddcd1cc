/*
 * Runs queued callbacks on its own background threads, starting one new thread per enqueue only
 * while fewer than max are alive; each worker drains the shared queue and exits when it finds it
 * empty. The queue, the counter and the closed flag are all accessed under the tasks lock. As a
 * result, a task added just as the last worker exits still gets a fresh thread, because running
 * has already been decremented.
 */
using System.Collections.Generic;
using System.Threading;

namespace CardPlatClient.Helper
{
    /// <summary>
    /// 简单线程池：排队的任务最多由 max 个线程执行
    /// </summary>
    class ThreadPoolEx
    {
        /// <summary>
        /// This is public and read on each enqueue, so raising it lets more threads start later;
        /// lowering it does not stop threads already running.
        /// </summary>
        public int max;
        private readonly Queue<KeyValuePair<WaitCallback, object>> tasks = new Queue<KeyValuePair<WaitCallback, object>>();
        private int running;
        private bool closed;

        public ThreadPoolEx(int max)
        {
            this.max = max;
        }

        public void AddTaskItem(WaitCallback callback, object state)
        {
            lock (tasks)
            {
                if (closed)
                    return;
                tasks.Enqueue(new KeyValuePair<WaitCallback, object>(callback, state));
                if (running < max)
                {
                    running++;
                    Thread thread = new Thread(Work);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
        }

        private void Work()
        {
            while (true)
            {
                KeyValuePair<WaitCallback, object> task;
                lock (tasks)
                {
                    if (closed || tasks.Count == 0)
                    {
                        running--;
                        return;
                    }
                    task = tasks.Dequeue();
                }
                try
                {
                    // Exceptions from a task are swallowed so that one failure does not end the
                    // worker.
                    task.Key(task.Value);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 关闭线程池，丢弃未执行的任务
        /// </summary>
        public void Close()
        {
            lock (tasks)
            {
                // A task already running is not interrupted; its worker exits at its next check of
                // closed.
                closed = true;
                tasks.Clear();
            }
        }
    }
}
