/*
 * Keeps an XML log of exceptions in one file. The constructor creates an empty errorlog document
 * when the file is missing. Each SaveExeptionToLog call reads the entries already logged, rewrites
 * the whole file with them and adds one exception element, which WriteException fills and extends
 * through inner exceptions. Exceptions thrown while saving are caught and discarded.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;

namespace PresetGUI.Controls
{
    public class ErrorLog
    {
        #region XML Tags
        public const string XML_ERRORLOG = "errorlog";
        public const string XML_ERRORLOG_DOCTYPE = "errorlog";
        public const string XML_ERRORLOG_DTD = "errorlog.dtd";
        public const string XML_EXCEPTION = "exception";
        public const string XML_EXCEPTION_TIME = "time";
        public const string XML_EXCEPTION_DESCRIPTION = "description";
        public const string XML_EXCEPTION_METHOD = "method";
        public const string XML_EXCEPTION_HELPLINK = "helplink";
        public const string XML_EXCEPTION_TRACE = "trace";
        #endregion

        /// <summary>
        /// Path of the log file. Each save reopens it by this name, so no handle is held between
        /// saves.
        /// </summary>
        protected string m_logFileName;

        public ErrorLog(string LogFileName)
        {
            m_logFileName = LogFileName;

            // Only a missing file is created; an existing log keeps its entries.
            if (!System.IO.File.Exists(LogFileName))
            {
                CreateLogFile(LogFileName);
            }

        }

        private void CreateLogFile(string FileName)
        {

            XmlTextWriter xmlWriter = new XmlTextWriter(FileName, Encoding.UTF8);
            xmlWriter.Formatting = Formatting.Indented;
            // true writes standalone="yes" in the XML declaration. The root is then written as an
            // empty errorlog element, which SaveExeptionToLog later reads as holding no entries.
            xmlWriter.WriteStartDocument(true);
            xmlWriter.WriteDocType(XML_ERRORLOG, null, XML_ERRORLOG_DTD, null);
            xmlWriter.WriteElementString(XML_ERRORLOG, "");
            xmlWriter.Close();

        }

        /// <summary>
        /// Writes time, message, method, help link and stack trace as child elements, leaving out
        /// method and help link when they are null. The inner exception is written by a recursive
        /// call while this exception element is still open, so it ends up inside it.
        /// </summary>
        private void WriteException(Exception e, XmlWriter xmlWriter)
        {

            xmlWriter.WriteStartElement(XML_EXCEPTION);
            // Local time, in a sortable 24-hour form down to the second.
            xmlWriter.WriteElementString(XML_EXCEPTION_TIME, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            xmlWriter.WriteElementString(XML_EXCEPTION_DESCRIPTION, e.Message);
            if (e.TargetSite != null)
                xmlWriter.WriteElementString(XML_EXCEPTION_METHOD, e.TargetSite.ToString());
            if (e.HelpLink != null)
                xmlWriter.WriteElementString(XML_EXCEPTION_HELPLINK, e.HelpLink);

            xmlWriter.WriteStartElement(XML_EXCEPTION_TRACE);
                xmlWriter.WriteString(e.StackTrace);
            xmlWriter.WriteEndElement();

            if (e.InnerException != null)
            {
                WriteException(e.InnerException, xmlWriter);
            }            

        }        

        public void SaveExeptionToLog(Exception e)
        {

            XmlTextReader xmlDoc = null;
            XmlTextWriter xmlWriter = null;
            try
            {            

                string errorlog = null;

                // Read the xml content of the log file
                xmlDoc = new XmlTextReader(m_logFileName);
                // The doctype points at errorlog.dtd; ignoring DTDs and having no resolver lets
                // the file be read without loading that DTD.
                xmlDoc.DtdProcessing = DtdProcessing.Ignore;
                xmlDoc.XmlResolver = null;
                xmlDoc.WhitespaceHandling = WhitespaceHandling.None;
                // MoveToContent lands on the root element, and ReadInnerXml returns its children,
                // the entries already logged, as one string.
                xmlDoc.MoveToContent();
                errorlog = xmlDoc.ReadInnerXml();
                // The reader has to be closed before the writer opens the same file for writing.
                xmlDoc.Close();

                // Create the new log file and modify its content
                xmlWriter = new XmlTextWriter(m_logFileName, Encoding.UTF8);
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteDocType(XML_ERRORLOG, null, XML_ERRORLOG_DTD, null);
                xmlWriter.WriteStartElement(XML_ERRORLOG);
                // The old entries go back unescaped through WriteRaw, so they keep their markup,
                // and the new exception follows them.
                xmlWriter.WriteRaw(errorlog);

                WriteException(e, xmlWriter);

                xmlWriter.WriteEndElement();
                xmlWriter.Close();

            }
            catch { }
            finally
            {
                // A failure part way leaves neither file handle open.
                if (xmlDoc != null) xmlDoc.Close();
                if (xmlWriter != null) xmlWriter.Close();
            }
        }


    }
}
