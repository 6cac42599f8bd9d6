/*
 * Pushes one attendance punch to an external HTTP API, driven by settings read from the
 * Api_TableName table. Insert_Data_Api_Auto_Push loads the first configuration row, either through
 * AccessDataBase or through Database depending on Database.dbtype. If that row is active and has a
 * URL, it flattens every column into arguments for Insert_Data_Api_Auto_Push_1. That method builds
 * a JSON body from the enabled field slots and writes it to output.json. It then picks one send
 * helper by authorization type, or by the AddTo setting when no listed type matches, and waits for
 * its result. All failures are swallowed, so a caller gets no signal of success or failure.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class ApiData : Form
    {
        /// <summary>
        /// Entry point for one punch. It runs to completion on the calling thread because the push
        /// below blocks on .Result, and it returns early without sending when the configuration
        /// table yields no table, no rows, an inactive row or an empty URL.
        /// </summary>
        public static void Insert_Data_Api_Auto_Push(string strEmpCode, string Cardno, string DeviceId, string deviceip, string serial2, DateTime date12, string MachineType)
        {
            try
            {
                try
                {

                    DataTable dt = null;
                    // The Access branch runs a table-existence count first and only falls back to
                    // SELECT * when that call returns null. When the check returns a table, dt
                    // keeps that result and the SELECT * is not run.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        try
                        {
                            string strSqlCheck = @" SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Api_TableName' ";
                            dt = AccessDataBase.GetDataTable(strSqlCheck);
                            if (dt == null)
                            {
                                dt = AccessDataBase.GetDataTable(@" SELECT * FROM Api_TableName ");
                                if (dt == null)
                                {


                                }
                            }
                        }
                        catch (Exception Ex)
                        {

                        }
                    }
                    else
                    {
                        try
                        {
                            // On the non-Access path, a failure such as a missing table leaves dt
                            // null, so the method sends nothing and returns quietly.
                            dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, @" SELECT * FROM Api_TableName ");

                        }
                        catch (Exception Ex)
                        {
                            if (Ex.Message.Contains("Invalid object name"))
                            {

                            }
                        }
                    }


                    // Only the first row of the configuration table is ever used; any extra rows
                    // are ignored.
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // Any value other than exactly "False" counts as active. "True" gives
                            // true, but so does "false" in lower case, an empty string or a DBNull
                            // cell, whose ToString is empty. The same rule is applied to every
                            // check column passed below.
                            bool isActive = (dt.Rows[0]["chkActive"].ToString() == "False" ? false : true);
                            if (isActive)
                            {

                                int returnValue = 0;
                                string URL = dt.Rows[0]["Url"].ToString();
                                // The URL check shows a modal warning box. This blocks an
                                // automated push until someone dismisses it, and then nothing is
                                // sent.
                                if (string.IsNullOrEmpty(URL))
                                {
                                    MessageBox.Show("Please enter a URL.", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                                try
                                {
                                    string Year_Attendance = DateTime.Now.Year.ToString();
                                    string Month_Attendance = DateTime.Now.Month.ToString();
                                    string day = DateTime.Now.Day.ToString();
                                    // Pumps pending window messages so the form stays responsive
                                    // just before the synchronous network call.
                                    Application.DoEvents();
                                    // The punch time is passed as date12.ToString() in the current
                                    // culture and parsed back with Convert.ToDateTime in the
                                    // callee, so both ends depend on the same culture settings.
                                    // Punch mode is always the literal "IN". The Url column is
                                    // read a second time here and passed as txtURL.
                                    Insert_Data_Api_Auto_Push_1(Cardno, DeviceId, deviceip, serial2, date12.ToString(), "IN", strEmpCode, MachineType,
                                        (dt.Rows[0]["DevicesId"].ToString() == "False" ? false : true), dt.Rows[0]["txtDevicesId"].ToString(), (dt.Rows[0]["EmpCode"].ToString() == "False" ? false : true), dt.Rows[0]["txtEmployeeCode"].ToString(),
                                        (dt.Rows[0]["EnrollmentId"].ToString() == "False" ? false : true), dt.Rows[0]["txtEnrollmentId"].ToString(), (dt.Rows[0]["PunchMode"].ToString() == "False" ? false : true), dt.Rows[0]["txtPunchMode"].ToString(), (dt.Rows[0]["SerialNo"].ToString() == "False" ? false : true), dt.Rows[0]["txtSerialNo"].ToString(),
                                        (dt.Rows[0]["PunchDateAndTime"].ToString() == "False" ? false : true), dt.Rows[0]["txtPunchDateAndTime"].ToString(), dt.Rows[0]["txtFormatPDT"].ToString(),
                                        (dt.Rows[0]["PunchDate"].ToString() == "False" ? false : true), dt.Rows[0]["txtPunchDate"].ToString(), dt.Rows[0]["txtFormatPD"].ToString(),
                                        (dt.Rows[0]["SystemDate"].ToString() == "False" ? false : true), dt.Rows[0]["txtSystemDate"].ToString(),
                                        (dt.Rows[0]["LastPunchDateAndTime"].ToString() == "False" ? false : true), dt.Rows[0]["txtLastPunchDateAndTime"].ToString(), dt.Rows[0]["txtFormatLPDT"].ToString(),
                                        (dt.Rows[0]["DeviceName"].ToString() == "False" ? false : true), dt.Rows[0]["txtDeviceName"].ToString(), dt.Rows[0]["AuthorizationAuthType"].ToString(), dt.Rows[0]["Url"].ToString(), dt.Rows[0]["ContentType"].ToString(),
                                        (dt.Rows[0]["Headers1"].ToString() == "False" ? false : true), dt.Rows[0]["HeadersKey1"].ToString(), dt.Rows[0]["HeadersValue1"].ToString(),
                                        (dt.Rows[0]["Headers2"].ToString() == "False" ? false : true), dt.Rows[0]["HeadersKey2"].ToString(), dt.Rows[0]["HeadersValue2"].ToString(),
                                        (dt.Rows[0]["Headers3"].ToString() == "False" ? false : true), dt.Rows[0]["HeadersKey3"].ToString(), dt.Rows[0]["HeadersValue3"].ToString(),
                                        (dt.Rows[0]["Headers4"].ToString() == "False" ? false : true), dt.Rows[0]["HeadersKey4"].ToString(), dt.Rows[0]["HeadersValue4"].ToString(),
                                        (dt.Rows[0]["Headers5"].ToString() == "False" ? false : true), dt.Rows[0]["HeadersKey5"].ToString(), dt.Rows[0]["HeadersValue5"].ToString(),
                                        (dt.Rows[0]["Headers6"].ToString() == "False" ? false : true), dt.Rows[0]["HeadersKey6"].ToString(), dt.Rows[0]["HeadersValue6"].ToString(),
                                        (dt.Rows[0]["Params1"].ToString() == "False" ? false : true), dt.Rows[0]["ParamsKey1"].ToString(), dt.Rows[0]["ParamsValue1"].ToString(), (dt.Rows[0]["Params2"].ToString() == "False" ? false : true), dt.Rows[0]["ParamsKey2"].ToString(), dt.Rows[0]["ParamsValue2"].ToString(), (dt.Rows[0]["Params3"].ToString() == "False" ? false : true), dt.Rows[0]["ParamsKey3"].ToString(), dt.Rows[0]["ParamsValue3"].ToString(), (dt.Rows[0]["Params4"].ToString() == "False" ? false : true), dt.Rows[0]["ParamsKey4"].ToString(), dt.Rows[0]["ParamsValue4"].ToString(), (dt.Rows[0]["Params5"].ToString() == "False" ? false : true), dt.Rows[0]["ParamsKey5"].ToString(), dt.Rows[0]["ParamsValue5"].ToString(), (dt.Rows[0]["Params6"].ToString() == "False" ? false : true), dt.Rows[0]["ParamsKey6"].ToString(), dt.Rows[0]["ParamsValue6"].ToString(), dt.Rows[0]["txtUserName"].ToString(), dt.Rows[0]["txtPassword"].ToString(), dt.Rows[0]["txtStoreValueText"].ToString(), dt.Rows[0]["txtArrayLength"].ToString(),
                                          dt.Rows[0]["AddTo"].ToString()
                                        );
                                }

                                catch (Exception Ex)
                                {
                                    // A missing column in the configuration row throws here and
                                    // ends the push silently.
                                    return;
                                }



                            }

                        }

                    }
                    return;
                }
                catch (Exception Ex)
                {

                }
                finally
                {
                    // Runs on every exit path, including the early returns, so the wait cursor is
                    // always reset.
                    Cursor.Current = Cursors.Default;

                }
            }
            catch (Exception Ex)
            {

            }

        }

        /// <summary>
        /// Builds the request body as a flat string-to-string dictionary. Each slot is added only
        /// when its flag is true and its key text is not blank, and keys are trimmed. Two slots
        /// with the same trimmed key collide, and the later assignment wins. For example, if the
        /// serial-number and device-name keys are both "id", the body keeps MachineType. Every
        /// thrown exception, including a bad date format or a failed request, is swallowed by the
        /// outer catch.
        /// </summary>
        private static void Insert_Data_Api_Auto_Push_1(string cardno, string deviceid, string deviceipAddress, string DeviceSerialno, string attlog, string inputmode1, string EmployeeCode, string MachineType, bool chkDevicesId, string txtDevicesId, bool chktxtempcode, string txtEmployeeCode, bool chkEnrollmentId, string txtEnrollmentId, bool chkPunchMode, string txtPunchMode, bool chkSerialNo, string txtSerialNo, bool chkPunchDateAndTime, string txtPunchDateAndTime, string txtFormatPDT, bool chkPunchDate, string txtPunchDate, string txtFormatPD, bool chkSystemDate, string txtSystemDate, bool chkLastPunchDateAndTime, string txtLastPunchDateAndTime, string txtFormatLPDT, bool chkDeviceName, string txtDeviceName, string cmbAuthorizationAuthType, string txtURL, string cmbContentType, bool chkHeaders1, string txtHeadersKey1, string txtHeadersValue1, bool chkHeaders2, string txtHeadersKey2, string txtHeadersValue2, bool chkHeaders3, string txtHeadersKey3, string txtHeadersValue3, bool chkHeaders4, string txtHeadersKey4, string txtHeadersValue4, bool chkHeaders5, string txtHeadersKey5, string txtHeadersValue5, bool chkHeaders6, string txtHeadersKey6, string txtHeadersValue6, bool chkParams1, string txtParamsKey1, string txtParamsValue1, bool chkParams2, string txtParamsKey2, string txtParamsValue2, bool chkParams3, string txtParamsKey3, string txtParamsValue3, bool chkParams4, string txtParamsKey4, string txtParamsValue4, bool chkParams5, string txtParamsKey5, string txtParamsValue5, bool chkParams6, string txtParamsKey6, string txtParamsValue6, string txtUserName, string txtPassword, string txtStoreValueText, string txtArrayLength, string strAddTo)
        {
            try
            {

                // Create a Dictionary to represent the JSON object
                var jsonObject = new Dictionary<string, string>();
                // Each check-and-key pair follows the same pattern: the flag enables the field,
                // and the key text names the JSON property that receives the value.
                if (chkDevicesId)
                {
                    if (!string.IsNullOrWhiteSpace(txtDevicesId))
                    {
                        jsonObject[txtDevicesId.Trim()] = deviceid;
                    }
                }
                if (chktxtempcode)
                {
                    if (!string.IsNullOrWhiteSpace(txtEmployeeCode))
                    {
                        jsonObject[txtEmployeeCode.Trim()] = EmployeeCode;
                    }
                }
                if (chkEnrollmentId)
                {
                    if (!string.IsNullOrWhiteSpace(txtEnrollmentId))
                    {
                        // The enrollment slot carries the card number, not the employee code.
                        jsonObject[txtEnrollmentId.Trim()] = cardno;
                    }
                }
                if (chkPunchMode)
                {
                    if (!string.IsNullOrWhiteSpace(txtPunchMode))
                    {
                        jsonObject[txtPunchMode.Trim()] = inputmode1;
                    }
                }
                if (chkSerialNo)
                {
                    if (!string.IsNullOrWhiteSpace(txtSerialNo))
                    {
                        jsonObject[txtSerialNo.Trim()] = DeviceSerialno;
                    }
                }
                if (chkPunchDateAndTime)
                {
                    if (!string.IsNullOrWhiteSpace(txtPunchDateAndTime))
                    {
                        // attlog is parsed again for each date slot and formatted with that slot's
                        // own pattern under the invariant culture. As a result, a "/" in a pattern
                        // such as "dd/MM/yyyy" stays "/" whatever the machine's regional settings.
                        // An unparsable attlog or an invalid pattern throws and aborts the whole
                        // push.
                        jsonObject[txtPunchDateAndTime.Trim()] = Convert.ToDateTime(attlog).ToString(txtFormatPDT.Trim(), CultureInfo.InvariantCulture);
                    }
                }
                if (chkPunchDate)
                {
                    if (!string.IsNullOrWhiteSpace(txtPunchDate))
                    {
                        jsonObject[txtPunchDate.Trim()] = Convert.ToDateTime(attlog).ToString(txtFormatPD.Trim(), CultureInfo.InvariantCulture);
                    }
                }
                if (chkSystemDate)
                {
                    if (!string.IsNullOrWhiteSpace(txtSystemDate))
                    {
                        // The system-time slot ignores the punch time and uses a fixed pattern, so
                        // it reflects when the push ran rather than when the punch happened.
                        jsonObject[txtSystemDate.Trim()] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    }
                }
                if (chkLastPunchDateAndTime)
                {
                    if (!string.IsNullOrWhiteSpace(txtLastPunchDateAndTime))
                    {
                        jsonObject[txtLastPunchDateAndTime.Trim()] = Convert.ToDateTime(attlog).ToString(txtFormatLPDT.Trim(), CultureInfo.InvariantCulture);
                    }
                }
                if (chkDeviceName)
                {
                    if (!string.IsNullOrWhiteSpace(txtDeviceName))
                    {
                        jsonObject[txtDeviceName.Trim()] = MachineType;
                    }
                }
                // Serialize the Dictionary to a JSON string
                string jsonString = JsonConvert.SerializeObject(jsonObject, Formatting.Indented);


                // Only the exact trimmed value "JSON ARRAY" wraps the body. The object is
                // reserialized compactly and placed in a one-element array under the store-value
                // key. With the key "data" and body {"emp":"15"}, the result is
                // {"data":[{"emp":"15"}]}. Any other content type keeps the indented object.
                if (cmbContentType.Trim() == "JSON ARRAY")
                {
                    jsonString = JsonConvert.SerializeObject(jsonObject, Formatting.None);
                    jsonString = "{\"" + txtStoreValueText.Trim() + "\"" + ":" + "[" + jsonString + "]" + "}";
                }
                else
                {

                }



                // Write the JSON string to a file
                try { System.IO.File.WriteAllText("output.json", jsonString); } catch (Exception) { }
                // Every helper below is awaited with .Result. This blocks the thread, and a failed
                // task surfaces as an AggregateException that the outer catch absorbs.
                string responseContent = string.Empty;

                string strAuthorization = cmbAuthorizationAuthType.Trim();
                // Authorization types are matched exactly and case-sensitively after trimming. Any
                // unmatched value, including an empty one, falls through to the Header or
                // query-parameter path chosen by AddTo.
                if (strAuthorization.Trim() == "No Auth")
                {
                    responseContent = DataTransferAPIAsyncNoAuth(txtURL, cmbContentType.Trim(), jsonString).Result;
                }
                else if (strAuthorization.Trim() == "Basic Auth")
                {
                    responseContent = DataTransferAPIAsyncBasicAuth(txtURL, cmbContentType.Trim(), txtUserName.Trim(), txtPassword.Trim(), jsonString).Result;
                }
                else if (strAuthorization.Trim() == "Bearer Token")
                {
                    // For the bearer-token case, the user-name field is the value passed in the
                    // token position, and the password field is not used.
                    responseContent = DataTransferAPIAsyncBearerToken(txtURL, cmbContentType.Trim(), txtUserName.Trim(), jsonString).Result;
                }
                else
                {
                    if (strAddTo.Trim() == "Header")
                    {
                        // The header path receives the content type untrimmed, the six header
                        // slots with their flags, and the punch time formatted with the
                        // punch-date-and-time pattern, plus the employee code. That pattern must
                        // therefore be valid even when the punch-date-and-time slot itself is
                        // disabled.
                        responseContent = PushData_Hrone(txtURL, cmbContentType, chkHeaders1, txtHeadersKey1.Trim(), txtHeadersValue1.Trim(), chkHeaders2, txtHeadersKey2.Trim(), txtHeadersValue2.Trim(), chkHeaders3, txtHeadersKey3.Trim(), txtHeadersValue3.Trim(), chkHeaders4, txtHeadersKey4.Trim(), txtHeadersValue4.Trim(), chkHeaders5, txtHeadersKey5.Trim(), txtHeadersValue5.Trim(), chkHeaders6, txtHeadersKey6.Trim(), txtHeadersValue6.Trim(), jsonString, Convert.ToDateTime(attlog).ToString(txtFormatPDT.Trim(), CultureInfo.InvariantCulture), EmployeeCode).Result;
                    }
                    else
                    {
                        // All six query-parameter slots are passed with their enable flags. If no
                        // parameter flag is set, the punch is not pushed.
                        if (chkParams1 || chkParams2 || chkParams3 || chkParams4 || chkParams5 || chkParams6)
                        {
                            // This helper receives the six parameter slots with their enable flags
                            // and the same JSON string. The content type is trimmed here, unlike
                            // on the header path.
                            responseContent = DataTransferAPIAsync(txtURL, cmbContentType.Trim(), chkParams1, txtParamsKey1.Trim(), txtParamsValue1.Trim(), chkParams2, txtParamsKey2.Trim(), txtParamsValue2.Trim(), chkParams3, txtParamsKey3.Trim(), txtParamsValue3.Trim(), chkParams4, txtParamsKey4.Trim(), txtParamsValue4.Trim(), chkParams5, txtParamsKey5.Trim(), txtParamsValue5.Trim(), chkParams6, txtParamsKey6.Trim(), txtParamsValue6.Trim(), jsonString).Result;
                        }

                    }

                }
            }
            catch (Exception Ex)
            {


            }
        }

        /// <summary>
        /// Empty designer-wired event handler; it does nothing when the label is clicked.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty paint handler; painting is left to the panel's default behaviour.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, not from a
        /// finalizer, and always lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
