/*
 * Starts the application by building the main form, then uses a machine-wide registry key to
 * choose between a first-time options dialog and an online subscription check of the stored email.
 * The key's presence marks a finished setup. SetRegistryValues creates the key and stores the
 * email, and GetRegistryLicenseInformation later reads it back into strEmail. The static flags are
 * shared with other forms: bRegisteredSuccessfully is read here after each dialog closes and
 * decides whether Application.Run starts at all.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NetTv
{
    internal static class Program
    {
        public const string VERSION_GUID = "{6C6BB02E-A974-4d82-87D4-E99126A33438}";
        const string VERSION = "1.0";
        /// <summary>
        /// Holds the same GUID text as VERSION_GUID and is opened under HKEY_LOCAL_MACHINE; whether
        /// this subkey exists is the first-run test.
        /// </summary>
        public const string KEY = @"Software\Classes\CLSID\{6C6BB02E-A974-4d82-87D4-E99126A33438}";
        public static frmMain MainForm = null;
        public static frmSplash fSplash = null;
        public static string strLicensedTo = "-",strEmail = "-";
        public static bool bIsLoggedIn = false;
        public static bool bRegisteredSuccessfully=false;
        /// <summary>
        /// Main changes this only after a subscription lookup succeeds, setting it from the
        /// returned SubscriptionType.
        /// </summary>
        public static bool bIsEvaluationVersion = true;
        public static SubscriptionInformation m_SubscriptionInformation;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
         [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            fSplash = new frmSplash();
            fSplash.TopMost = true;
            try
            {
                // The main form is built before any licensing check, so if its constructor throws,
                // the program shows the player message and ends without showing any dialog.
                MainForm = new frmMain();
            }
            catch (Exception)
            {
                MessageBox.Show("Please Install the Latest version of Windows Media Player and Real Player", GlobalConstants.APP_TITLE);
                return;
            }
            m_SubscriptionInformation = new SubscriptionInformation();
            if (IsFirstTime())
            {
                frmOptions optFm = new frmOptions();
                optFm.ShowDialog();
                // The options dialog is modal, so this flag is read only after it closes; unless
                // it has become true by then, the program exits without running the main form.
                if (bRegisteredSuccessfully)
                    Application.Run(MainForm);
            }
            else
            {
                GetRegistryLicenseInformation();
                HttpServiceProvider httpServiceProvider = new HttpServiceProvider();
                try
                {
                    string strURL = "http://" + GlobalConstants.STR_SERVER + "/GetSubscriptionInformation.asp?Email=" + strEmail;
                    string strXML = "";
                    httpServiceProvider.ProcessHttpGetRequest(strURL, out strXML);
                    m_SubscriptionInformation.FromXML(strXML);
                    // Only the exact, case-sensitive string "Evaluation" marks an evaluation copy;
                    // any other type clears the flag.
                    if (m_SubscriptionInformation.SubscriptionType == "Evaluation")
                    {
                        Program.bIsEvaluationVersion = true;
                    }
                    else
                    {
                        Program.bIsEvaluationVersion = false; 
                    }
                    // Every type but "Gold" has an expiry. Days counts whole days from today to
                    // ExpiryDate, so an expiry of today gives 0 and tomorrow gives 1; zero or less
                    // opens the registration dialog.
                    if (m_SubscriptionInformation.SubscriptionType != "Gold")
                    {
                        TimeSpan tSpan = m_SubscriptionInformation.ExpiryDate.Subtract(DateTime.Today);
                        if (tSpan.Days <= 0)
                        {
                            frmRegisterFullVersion regFullVersion = new frmRegisterFullVersion();
                            regFullVersion.ShowDialog();
                            if (bRegisteredSuccessfully)
                                Application.Run(MainForm);
                        }
                        else
                        {
                            Application.Run(MainForm);
                        }
                    }
                    else                
                        Application.Run(MainForm);                    
                }
                catch (Exception)
                {
                    // Any exception in the try block ends up here, whether from the request, XML
                    // parsing, a dialog or Application.Run itself.
                    MessageBox.Show("Please connect to the internet ");
                }
            }
        }

        public static void GetRegistryLicenseInformation()
        {            
            RegistryKey key = Registry.LocalMachine.OpenSubKey(KEY);
            // Reads back the Email value written by SetRegistryValues.
            string strEmail1 = key.GetValue("Email").ToString();
            strEmail = strEmail1;
        }

         public static bool IsFirstTime()
        {
            // A null key means the subkey does not exist. Any existing key counts as setup done,
            // even one with no Email value.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(KEY);
            if (key == null)
            {
                return true;
            }
            return false;
        }

         public static void SetRegistryValues(string strEmail)
         {
             // CreateSubKey opens the key if it already exists and creates it otherwise, so
             // calling this again overwrites Email and makes IsFirstTime return false from then
             // on.
             RegistryKey key = Registry.LocalMachine.CreateSubKey(KEY);
             key.SetValue("Email", strEmail);
         }
         
    }
}
