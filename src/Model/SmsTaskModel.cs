/*
 * Groups the state of one SMS job: a flag, two thread references, and a dictionary of SmsDataModel
 * entries keyed by string.
 */
using System.Collections.Generic;
using System.Threading;

namespace CardPlatClient.Model
{
    internal class SmsTaskModel
    {
        private bool _isQuhao;
        private Thread _jsThrd;
        private Thread _thrd;
        private Dictionary<string, SmsDataModel> _tasList;

        public bool IsQuhao
        {
            get { return _isQuhao; }

            set { _isQuhao = value; }
        }

        public Thread JsThrd
        {
            get { return _jsThrd; }

            set { _jsThrd = value; }
        }

        public Thread Thrd
        {
            get { return _thrd; }

            set { _thrd = value; }
        }

        public Dictionary<string, SmsDataModel> TasList
        {
            get { return _tasList; }

            set { _tasList = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SmsTaskModel()
        {
            // New instances start with IsQuhao true and an empty, non-null TasList, so callers can
            // add entries right away. Both thread fields stay null until assigned.
            _isQuhao = true;
            _tasList=new Dictionary<string, SmsDataModel>();
        }
    }
}
