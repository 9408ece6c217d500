/*
 * Removes the access rules of given SIDs from the files and folders listed in a data set, and sets
 * the owner of listed folders, writing a result message into each row and showing it in a grid.
 * Clean loads the security of each path, lets ProcessACLCleaner purge one SID per row from that
 * in-memory copy, and writes it back after the last row of that path. It therefore needs the rows
 * of one path to be adjacent. Progress goes to the passed BackgroundWorker as a percent of rows.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using syrolia.SID_Owner;
using Janus.Windows.GridEX;

namespace syrolia.SID
{
    internal class SIDHelper
    {
        private DirectorySecurity _objDirectorySecurity;

        private FileSecurity _objFileSecurity;

        public void Clean(object[] objInput, BackgroundWorker objWorker, DoWorkEventArgs e)
        {
            var objDSReportData = (DataSet)objInput[0];
            var dblRows = Convert.ToDouble(objDSReportData.Tables[0].Rows.Count);
            var objgridEX = (GridEX)objInput[1];
            var intRow = 0;
            var strCurrentPath = string.Empty;

            foreach (DataRow objrow in objDSReportData.Tables[0].Rows)
            {
                var strPath = objrow["Path"].ToString();

                // A security object is read only when the path changes, so several rows for one
                // path purge different SIDs from the same object; a path that does not exist
                // touches neither field.
                if (Directory.Exists(strPath) && strPath.CompareTo(strCurrentPath) != 0)
                    _objDirectorySecurity = new DirectorySecurity(strPath,
                        AccessControlSections.Access);
                else if (File.Exists(strPath) && strPath.CompareTo(strCurrentPath) != 0)
                    _objFileSecurity = new FileSecurity(strPath, AccessControlSections.Access);
                strCurrentPath = strPath;

                var strMessage = ProcessACLCleaner(strPath, objrow["SID"].ToString(), dblRows, intRow + 1,
                    objWorker);
                // The message also drives the write-back below: "Done" marks a directory and
                // "Done." marks a file.
                objDSReportData.Tables[0].Rows[intRow]["Message"] = strMessage;
                objDSReportData.Tables[0].Rows[intRow].AcceptChanges();
                // Rebinding after each row pushes the updated message to the grid, on the grid's own
                // thread.
                objgridEX.Invoke(new Action(() => objgridEX.SetDataBinding(objDSReportData, "objDTReportData")));

                // Setzen der Security, erst wenn der nächste Pfad nicht mehr der selbe ist
                if (intRow + 1 < objDSReportData.Tables[0].Rows.Count)
                {
                    // With rows C:\A sid1, C:\A sid2, C:\B sid1, row 1 sees C:\A next and waits,
                    // row 2 sees C:\B next and writes C:\A with both SIDs removed, and row 3 loads
                    // C:\B.
                    if (strPath.CompareTo(objDSReportData.Tables[0].Rows[intRow + 1]["Path"]) != 0)
                    {
                        if (strMessage == "Done")
                            Directory.SetAccessControl(strPath, _objDirectorySecurity);
                        else if (strMessage == "Done.")
                            File.SetAccessControl(strPath, _objFileSecurity);
                    }
                }
                else if (intRow + 1 == objDSReportData.Tables[0].Rows.Count &&
                         strPath.CompareTo(objDSReportData.Tables[0].Rows[intRow]["Path"]) == 0)
                {
                    // Reached only for the last row, whose path is compared with itself, so its
                    // pending security is written whenever its purge succeeded.
                    if (strMessage == "Done")
                        Directory.SetAccessControl(strPath, _objDirectorySecurity);
                    else if (strMessage == "Done.")
                        File.SetAccessControl(strPath, _objFileSecurity);
                }

                intRow++;
            }
        }

        private string ProcessACLCleaner(string strPath, string strSID, double dblRows, double dblRow,
            BackgroundWorker objWorker)
        {
            // SecurityIdentifier throws on a malformed SID string, which ends the loop in Clean
            // and leaves later rows unprocessed.
            var objSecurityIdentifier = new SecurityIdentifier(strSID);
            string strMessage;

            if (Directory.Exists(strPath))
            {
                _objDirectorySecurity.PurgeAccessRules(objSecurityIdentifier);
                // The percent is the row number over the total times 100, rounded: row 1 of 3
                // gives 33 and row 3 gives 100; Math.Round rounds halves to even, so row 1 of 8
                // gives 12.
                ReportProgress(Convert.ToInt32(Math.Round(dblRow / dblRows * 100, 0)), objWorker);
                strMessage = "Done";
            }
            else if (File.Exists(strPath))
            {
                _objFileSecurity.PurgeAccessRules(objSecurityIdentifier);
                ReportProgress(Convert.ToInt32(Math.Round(dblRow / dblRows * 100, 0)), objWorker);
                strMessage = "Done.";
            }
            else
            {
                ReportProgress(Convert.ToInt32(Math.Round(dblRow / dblRows * 100, 0)), objWorker);
                strMessage = "Path doesn't exist";
            }

            return strMessage;
        }

        public void Clean2(object[] objInput, BackgroundWorker objWorker2, DoWorkEventArgs e)
        {
            var objDSReportData = (DataSet)objInput[0];
            var dblRows = Convert.ToDouble(objDSReportData.Tables[0].Rows.Count);
            var objgridEX = (GridEX)objInput[1];
            var intRow = 0;
            var strResult = string.Empty;
            double dblCounter = 1;

            foreach (DataRow objrow in objDSReportData.Tables[0].Rows)
            {
                var strPath = objrow["Path"].ToString();

                // Only a directory gets a new owner, taken from the OwnerSID app setting; any
                // other path, a file included, is reported as not existing.
                if (Directory.Exists(strPath))
                {
                    strResult = TokenAdjuster.SetOwner("SeTakeOwnershipPrivilege", true, strPath,
                        ConfigurationManager.AppSettings["OwnerSID"], true);
                    // SetOwner returns an empty string on success and error text or "-1"
                    // otherwise; that text becomes the row's message.
                    if (strResult.Length == 0)
                        strResult = "Done.";
                }
                else
                {
                    strResult = "Path doesn't exist";
                }

                objDSReportData.Tables[0].Rows[intRow]["Message"] = strResult;
                objDSReportData.Tables[0].Rows[intRow].AcceptChanges();
                objgridEX.Invoke(new Action(() => objgridEX.SetDataBinding(objDSReportData, "objDTReportData")));
                // dblCounter starts at 1, so progress runs from 1/n up to exactly 100 percent.
                ReportProgress2(Convert.ToInt32(Math.Round(dblCounter / dblRows * 100, 0)), objWorker2);
                dblCounter++;
                intRow++;
            }
        }

        private void ReportProgress(int intPercent, BackgroundWorker objWorker)
        {
            // ReportProgress throws InvalidOperationException unless the worker has
            // WorkerReportsProgress set.
            objWorker.ReportProgress(intPercent);
        }

        private void ReportProgress2(int intPercent, BackgroundWorker objWorker2)
        {
            objWorker2.ReportProgress(intPercent);
        }
    }
}
