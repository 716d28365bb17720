using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace LandeNix.Tests
{
    /// <summary>
    /// Waiting on the receive thread and reaching the forms' private handlers, as a user's click does.
    /// </summary>
    static class TestUtil
    {
        public static bool WaitFor(Func<bool> cond, int ms = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!cond())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>Runs a receive thread's DoWork until the condition holds, then stops it.</summary>
        public static bool Receive(ThreadStart doWork, Action stop, Func<bool> until)
        {
            Thread th = new Thread(doWork) { IsBackground = true };
            th.Start();
            bool ok = WaitFor(until);
            stop();
            th.Join(1000);
            return ok;
        }

        /// <summary>Closes a main form the way File > Logout does, which also ends its receive thread.</summary>
        public static void Logout(Form main)
        {
            CDefine.T_FormLogin = new FormLogin();
            Call(main, "FM_Logout_Click", main, EventArgs.Empty);
            CDefine.T_FormLogin.Dispose();
            CDefine.T_LoginID = CDefine.LOGIN_ID.None;
            CDefine.T_ICKind = CDefine.ADIC.None;
        }
    }
}
