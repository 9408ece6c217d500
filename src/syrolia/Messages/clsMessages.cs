/*
 * Writes messages to the Windows event log under a source named after the assembly title,
 * registered in a log named after the assembly product. The constructor sets up the source once,
 * and fnWriteMessage then writes one entry per call and closes the log afterwards. When setup
 * fails or an attribute is missing, Source stays empty and fnWriteMessage skips every write.
 */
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
            var objProductAttribute = (AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),
                typeof(AssemblyProductAttribute));
            var objTitleAttribute =
                (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(),
                    typeof(AssemblyTitleAttribute));

            // Both attributes are needed, because the title names the source and the product names
            // the log; without either, no source is set.
            if (objTitleAttribute != null && objProductAttribute != null)
            {
                try
                {
                    // Checking for or creating an event source can throw, for example without the
                    // needed rights; the catch then closes the log and leaves Source unset.
                    if (!EventLog.SourceExists(objTitleAttribute.Title))
                        EventLog.CreateEventSource(objTitleAttribute.Title, objProductAttribute.Product);

                    objLog.Source = objTitleAttribute.Title;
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
            // An empty Source means the constructor could not set up logging, so the call writes
            // nothing.
            if (!string.IsNullOrEmpty(objLog.Source))
            {
                try
                {
                    // Only the EVENTLOG type is written; other log types are silently ignored,
                    // as are null texts.
                    if (strException != null && strStack != null && intLogType == LogType.EVENTLOG && intMessageType > 0)
                    {
                        // EXCEPTION and ERROR both give an Error entry. The text is the message, a
                        // newline, "Stack: " and the stack, so "Access denied" with "at Run"
                        // becomes "Access denied", a newline, then "Stack: at Run".
                        switch (intMessageType)
                        {
                            case MessageType.EXCEPTION:
                                objLog.WriteEntry(strException + "\nStack: " + strStack, EventLogEntryType.Error);
                                break;
                            case MessageType.ERROR:
                                objLog.WriteEntry(strException + "\nStack: " + strStack, EventLogEntryType.Error);
                                break;
                            case MessageType.INFORMATON:
                                objLog.WriteEntry(strException + "\nStack: " + strStack, EventLogEntryType.Information);
                                break;
                            case MessageType.WARNING:
                                objLog.WriteEntry(strException + "\nStack: " + strStack, EventLogEntryType.Warning);
                                break;
                        }

                        if (objLog != null)
                            objLog.Close();
                    }
                }

                catch
                {
                    // A failed write is swallowed after the log is closed, and the caller gets no
                    // sign of it.
                    if (objLog != null)
                        objLog.Close();
                }
            }
        }
    }
}
