/*
 * Records which task was sent on which port and when, as three plain properties with no
 * validation.
 */
using System;

namespace CardPlatClient.Model
{
    internal class SendStateModel
    {
        private string _taskId;
        private string _sendPort;
        private DateTime _createTime;

        public string TaskId
        {
            get { return _taskId; }

            set { _taskId = value; }
        }

        public string SendPort
        {
            get { return _sendPort; }

            set { _sendPort = value; }
        }

        public DateTime CreateTime
        {
            get { return _createTime; }

            set { _createTime = value; }
        }

        /// <summary>
        /// This is the only constructor, so every instance is created with all three values
        /// assigned through the properties.
        /// </summary>
        public SendStateModel(string taskid, string sendport, DateTime ctime)
        {
            TaskId = taskid;
            SendPort = sendport;
            CreateTime = ctime;
        }
    }
}
