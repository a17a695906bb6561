/*
 * Starts the desktop client and keeps it running through repeated sign-ins. Main sets up the
 * skins, then loops: it shows the login dialog, builds the main window for the signed-in user and
 * runs it. When that window closes, mainForm_FormClosed logs the user out and sets reLogin, which
 * decides whether the loop offers the login dialog again. Exceptions from the UI thread, from
 * other threads and from startup all go to ExceptionHandler. That handler logs the error and asks
 * the user what to do. For errors it does not recognise, the user can choose to send a report by
 * mail, whose subject carries the license number in encoded form.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Remoting;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace BRILAVIO.BriroVio.Client.WinForms
{
    static class Program
    {
        /// <summary>
        /// Shared between Main's loop and mainForm_FormClosed: the close handler sets it, and the
        /// loop condition reads it once Application.Run returns.
        /// </summary>
        static private bool reLogin;
        static private frmUserLogIn frmLogin;

        /// <summary>
        /// Hlavní bod vstupu pro aplikaci.
        /// </summary>
        [STAThread]
        static void Main(string[] BriroVioArgs)
        {
            GlobalWin.frmMain mainForm = null;
            Application.ThreadException += Application_ThreadException;
            // Sends UI-thread exceptions to Application_ThreadException instead of ending the
            // process; WinForms requires this before the first window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            try
            {
                Application.EnableVisualStyles();
                // Starts false so the first pass shows the login dialog in its normal mode.
                reLogin = false;

                // The skin libraries are registered before "Black" is selected, so the style name
                // can be resolved.
                OfficeSkins.Register();
                BonusSkins.Register();
                UserLookAndFeel.Default.SetSkinStyle("Black");
				SkinManager.EnableFormSkins();
                LookAndFeelHelper.ForceDefaultLookAndFeelChanged();

				// Like the exception mode, this setting must come before any window is created.
				Application.SetCompatibleTextRenderingDefault(false);
				ClientRemoting.Register();
                frmLogin = new frmUserLogIn();

                // Only exactly two arguments prefill the dialog, taken as login then password; any
                // other count leaves it empty.
                if (BriroVioArgs.Length == 2)
                {
                    frmLogin.Login = BriroVioArgs[0];
                    frmLogin.Password = BriroVioArgs[1];
                }
                do
                {
                    LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
                    frmLogin.ReLogin = reLogin;
                    // Cancelling the login dialog on any pass ends the application.
                    if (frmLogin.ShowDialog() != DialogResult.OK)
                        return;

                    AppManager.ObjectAM = null;
                    AppManager.ObjectAM.IdUser = frmLogin.User.IdRecord;
                    AppManager.ObjectAM.IdOsoba = frmLogin.IdOsoba;
                    // Turns off the DevExpress check for data controller access from a non-UI
                    // thread.
                    DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
                    // A user whose name equals the login is shown by login alone; otherwise login
                    // "admin" with name "Admin User" becomes "admin (Admin User)".
                    string currUserName = frmLogin.User.Jmeno == frmLogin.User.Login ? frmLogin.User.Login : String.Format("{0} ({1})", frmLogin.User.Login, frmLogin.User.Jmeno);
                    bool cancel = true;
                    mainForm = new GlobalWin.frmMain(currUserName, out cancel);
                    mainForm.FormClosed += mainForm_FormClosed;
                    // The window runs only when the constructor hands back true here. Otherwise
                    // FormClosed never fires and reLogin keeps its last value: false on the first
                    // pass ends the loop, while true after a logout shows the login again.
                    if (cancel)
                    {
                        Application.Run(mainForm);

                    }
                }
                while (reLogin);
            }
            catch (Exception ex)
            {
                ExceptionHandler(mainForm, ex);
            }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                Exception ex = (Exception)e.ExceptionObject;
                // An error of another thread (the list's loading thread, whose Invoke brings back the window's
                // errors) is shown by the window's thread: a dialog made on the failing thread is left without
                // its drawing when that thread ends.
                Form form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
                // Passing null as the main window means a socket error seen here takes the startup
                // path, which shows a message and exits.
                if (form != null && form.InvokeRequired)
                    form.Invoke(new Action<GlobalWin.frmMain, Exception>(ExceptionHandler), null, ex);
                else
                    ExceptionHandler(null, ex);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Looks up the open main window, if any, so that a socket error can offer to close it
        /// rather than exit.
        /// </summary>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            GlobalWin.frmMain mainForm = null;
            foreach (Form f in Application.OpenForms)
            {
                if (f is GlobalWin.frmMain)
                {
                    mainForm = f as GlobalWin.frmMain;
                    break;
                }
            }
            ExceptionHandler(mainForm, e.Exception);
        }

        static private void mainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            GlobalWin.frmMain frm = (GlobalWin.frmMain)sender;
            // With the connection lost there is no server to log out from, and reLogin false ends
            // Main's loop.
            if (frm.ConnectionLost)
            {
                reLogin = false;
                return;
            }
            // Logout runs before reLogin is read, and the login fields are cleared so the next
            // pass starts empty.
            LogOut();
            reLogin = frm.ReLogin;
            frmLogin.ClearFields();
        }

        /// <summary>
        /// Errors are shown to the user rather than thrown, so closing the window always completes;
        /// the result is true only when the logout call returned.
        /// </summary>
        static private bool LogOut()
        {
            bool LogOutOK = false;
            try
            {
                UzivatelClient uzivatelClient = new UzivatelClient();
                uzivatelClient.LogOutUser(GlobalWin.AppManager.ObjectAM.IdUser, new UserLogDetail(SystemInformation.UserName, SystemInformation.ComputerName));
                LogOutOK = true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(GlobalWin.ResourceManager.ObjectRM.GetString("Echo_Error_BaseError") + "\n\n" + ex.Message,
                                    GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            return LogOutOK;
        }

        /// <summary>
        /// The mainForm argument selects the socket-error behaviour: with a window, the user may
        /// close it; without one, the application exits.
        /// </summary>
        private static void ExceptionHandler(GlobalWin.frmMain mainForm, Exception e)
        {
            GlobalWin.AppManager.ObjectAM.ErrorLogger.ErrorException("Contoso Exception" , e);
            if (e is System.Net.Sockets.SocketException)
            {
                if (mainForm != null)
                {
                    // The default button is No, so pressing Enter keeps the window open.
                    if (XtraMessageBox.Show(GlobalWin.ResourceManager.ObjectRM.GetString("Global_frmMain_AppServerConnectionLost"), GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"),
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The flag set before Close makes mainForm_FormClosed skip the logout and
                        // stop the login loop.
                        mainForm.ConnectionLost = true;
                        mainForm.Close();
                    }
                }
                else
                {
                    XtraMessageBox.Show(GlobalWin.ResourceManager.ObjectRM.GetString("Global_frmMain_AppServerConnectionLostAppStart"), GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    Application.Exit();
                }
            }
            //ošetření vyjímky DataPackDataLoadException, jelikož ta má jinou strukturu zpráv
            else if (e is DataPackDataLoadException)
            {
                GlobalWin.AppManager.ObjectAM.ErrorLogger.ErrorException("Contoso Exception", e);
                // This branch expects an inner exception, whose message is shown together with the
                // data pack alias.
                XtraMessageBox.Show(String.Format("{0} \n\n {1} \n\n {2}" , GlobalWin.ResourceManager.ObjectRM.GetString("Echo_Error_BaseError"), (e as DataPackDataLoadException).DataPackAlias, e.InnerException.Message),
                                   GlobalWin.ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                frmDialogErrorMessageBox showMessageBoxForm = new frmDialogErrorMessageBox(GlobalWin.ResourceManager.ObjectRM.GetString("Echo_Error_BaseError") + "\n\n" + e.Message);
                showMessageBoxForm.ShowDialog();
                // A mail is built only when the user asked for it in the error dialog.
                if (showMessageBoxForm.SendMail)
                    SendMail(e);
            }
        }

        private static void SendMail(Exception ex)
        {
            string licNumber = LicenceManager.ObjectLM.GetLicenceInfo(false).LicenseNumber;
            // The subject combines the encoded license number, the exception type and its message.
            string subject = String.Format("[IZ#{0}]{1},{2}", CryptoLicNumber(licNumber), ex.GetType().ToString(), ex.Message);
            string requestParams = new CommonClient().GetRequestParamsString();
            string form = String.Format("Message: {0}\n\n StackTrace: {1}\n\n Parametry: {2}", ex.Message, ex.StackTrace, requestParams);
            string toEmail = "helpdesk@contoso.example";
            MAPI mapi_object = new MAPI();
            mapi_object.AddRecipientTo(toEmail);
            mapi_object.SendMailPopup(subject, form);
        }

        /// <summary>
        /// Encodes a license number into a short code. It keeps its first six characters, padded
        /// from the fixed suffix when shorter, and appends a check digit. Each digit is then
        /// swapped for its letter from the table. For "12345", s is "12345M", check is
        /// 1*2+2*3+3*4+4*5+5*6=70, so "0" is appended before mapping.
        /// </summary>
        private static string CryptoLicNumber(string licNr)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("1", "A");
            dic.Add("2", "D");
            dic.Add("3", "E");
            dic.Add("4", "C");
            dic.Add("5", "F");
            dic.Add("6", "B");
            dic.Add("7", "I");
            dic.Add("8", "G");
            dic.Add("9", "H");
            dic.Add("0", "J");

            string s = "MPXSVO";
            s = (licNr + s).Substring(0, 6);

            int check = 0;
            for (int i = 0; i < licNr.Length; i++)
            {
                // Each character must be a digit, or int.Parse throws; the weight grows by one per
                // position, starting at 2.
                check += int.Parse(licNr.Substring(i, 1)) * (i + 2);
            }
            s += Convert.ToString(check % 10);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (dic.ContainsKey(s.Substring(i, 1)))
                    sb.Append(dic[s.Substring(i, 1)]);
                else
                    sb.Append(s[i]);
            }

            return sb.ToString();
        }
    }
}
