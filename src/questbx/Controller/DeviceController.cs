/*
 * Keeps one shared record of the detected headset. QuestHelper fills in the model and serial
 * during detection, and CmdHelper.RunAdbCmd reads the serial to target its adb calls with -s.
 */
using questbx.Utility;

namespace questbx.Controller
{
    public class DeviceController
    {
        public static DeviceController instance;

        private QuestModel _model;
        private string _serialNumber;

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static DeviceController GetInstance()
        {
            if (instance == null)
            {
                instance = new DeviceController();
                return instance;
            }
            return instance;
        }

        public QuestModel Model
        {
            get { return _model; }
            set { _model = value; }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
    }
}
