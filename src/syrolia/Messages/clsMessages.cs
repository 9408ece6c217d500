using System;
using System.Diagnostics;
using System.Reflection;

namespace syrolia.Messages
{
    public class clsMessages
    {
        public enum LogType
        {
            TRACE = 1,

            DBLog = 2,

            EVENTLOG = 3,

            DEBUG = 4
        }

        public enum MessageType
        {
            EXCEPTION = 1,

            ERROR = 2,

            INFORMATON = 3,

            WARNING = 4
        }

        private string _strMessage = string.Empty;

        protected EventLog objLog = new EventLog();

        public clsMessages()
        {
            // Both attributes are needed: the title names the event source and the product names
            // the log it is created in.
            var strProductName = (AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),
                typeof(AssemblyProductAttribute));
            var strAssemblyTitle =
                (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),
                    typeof(AssemblyTitleAttribute));

            if (strAssemblyTitle != null && strProductName != null)
            {
                try
                {
                    // Creating an event source requires administrative rights; on failure the
                    // catch closes the log and Source stays unset.
                    if (!EventLog.SourceExists(strAssemblyTitle.Title))
                        EventLog.CreateEventSource(strAssemblyTitle.Title, strProductName.Product);

                    objLog.Source = strAssemblyTitle.Title;
                }

                catch
                {
                    if (objLog != null)
                        objLog.Close();
                }
            }
        }

        public string Message
        {
            get { return _strMessage; }
        }

        public void fnWriteMessage(string strException, string strStack, MessageType intMessageType, LogType intLogType)
        {
            // Writes only when the constructor managed to set a source.
            if (!string.IsNullOrEmpty(objLog.Source))
            {
                try
                {
                    var intMT = Convert.ToInt32(intMessageType);
                    var intLT = Convert.ToInt32(intLogType);
                    // Only the EVENTLOG type (3) is written; other log types are silently ignored,
                    // as are null texts.
                    if (strException != null && strStack != null && intLT == 3 && intMT > 0)
                    {
                        switch (intMT)
                        {
                            // Exceptions and errors are both recorded as Error entries.
                            case 1:
                                objLog.WriteEntry(strException + "\nStack: " + strStack, EventLogEntryType.Error);
                                break;
                            case 2:
                                objLog.WriteEntry(strException + "\nStack: " + strStack, EventLogEntryType.Error);
                                break;
                            case 3:
                                objLog.WriteEntry(strException + "\nStack: " + strStack, EventLogEntryType.Information);
                                break;
                            case 4:
                                objLog.WriteEntry(strException + "\nStack: " + strStack, EventLogEntryType.Warning);
                                break;
                        }

                        // The log is closed after each write; EventLog reopens it on the next
                        // WriteEntry.
                        if (objLog != null)
                            objLog.Close();
                    }
                }

                catch
                {
                    if (objLog != null)
                        objLog.Close();
                }
            }
        }
    }
}
