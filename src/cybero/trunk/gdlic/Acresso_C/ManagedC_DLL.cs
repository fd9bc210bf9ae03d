/*
 * Wraps native functions that take and return C strings so that managed code can call them with
 * ordinary .NET strings. Each public method copies its string arguments into unmanaged ANSI
 * buffers, passes their pointers to the matching NativeMethods entry point, frees those buffers,
 * and then copies the native result back into a managed string. The methods share no state, and
 * nothing in this class requires them to be called in a particular order.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.SqlClient;


namespace bribeLio.CRL.alnoTia
{
    /// <summary>
    /// Every wrapper needs unsafe code, so the project must be built with unsafe blocks enabled.
    /// </summary>
    public class ManagedC_DLL
    {
        // These methods will wrap the C functions, so that they can be called
        // inside a C# application.

        public string CancelPendingShortCode(string shortCode)
        {
            // Holds the unmanaged copy of the argument until the native call has finished with it.
            IntPtr ip;
            string returnString;
            unsafe 
            {  
               sbyte* mp;
               sbyte* scp;
               // Allocates unmanaged memory and writes the string as ANSI bytes plus a terminating
               // zero, so "abc" takes four bytes. Characters outside the system ANSI code page may
               // not survive the conversion.
               ip = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(
                     shortCode);
               // The native entry point takes a raw signed-byte pointer, so the IntPtr is
               // reinterpreted rather than marshalled again.
               scp = (sbyte*)ip.ToPointer();

               mp = NativeMethods.CancelPendingShortCode1(scp);

               // Releases only the buffer this method allocated. The pointer returned by the
               // native call is not freed here.
               Marshal.FreeHGlobal(ip);
               // Reads bytes from mp up to the first zero byte and decodes them with the default
               // ANSI encoding into a new managed string.
               returnString = new string(mp);
               return returnString;
            }
        }
        
        public string CheckOutFeatureLicense(string featureName, string featureVersion)
        {
            IntPtr ip;
            IntPtr ip2;
            string returnString;
            unsafe 
            {  
               sbyte* mp;
               sbyte* scp;
               sbyte* scp2;
               // Both arguments get their own unmanaged buffers, and both must stay alive until
               // the native call returns.
               ip = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(
                     featureName);
               ip2 = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(
                     featureVersion);
               scp = (sbyte*)ip.ToPointer();
               scp2 = (sbyte*)ip2.ToPointer();

               mp = NativeMethods.CheckOutFeatureLicense1(scp, scp2);

               // Each buffer from StringToHGlobalAnsi needs its own FreeHGlobal call.
               Marshal.FreeHGlobal(ip);
               Marshal.FreeHGlobal(ip2);
               returnString = new string(mp);
               return returnString;
            }
        }

        public string HaveAFeatureFullLicense(string featureName, string featureVersion)
        {
            IntPtr ip;
            IntPtr ip2;
            string returnString;
            unsafe 
            {  
               sbyte* mp;
               sbyte* scp;
               sbyte* scp2;
               ip = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(
                     featureName);
               ip2 = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(
                     featureVersion);
               scp = (sbyte*)ip.ToPointer();
               scp2 = (sbyte*)ip2.ToPointer();

               // The native function receives the feature name first and the version second,
               // matching the parameter order of this method.
               mp = NativeMethods.HaveAFeatureFullLicense1(scp, scp2);

               Marshal.FreeHGlobal(ip);
               Marshal.FreeHGlobal(ip2);
               returnString = new string(mp);
               return returnString;
            }
        }

        public string Initialize()
        {
            string returnString;
            unsafe 
            {  
               sbyte* mp;
               // This call takes no input, so no unmanaged buffer is allocated and nothing needs
               // to be freed.
               mp = NativeMethods.Initialize1();
               returnString = new string(mp);
               return returnString;
            }
        }

        public string InternetActivation(string activationKey, 
                                        string remoteServerString)
        {
            IntPtr ip;
            IntPtr ip2;
            string returnString;
            unsafe 
            {  
               sbyte* mp;
               sbyte* scp;
               sbyte* scp2;
               ip = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(
                     activationKey);
               ip2 = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(
                     remoteServerString);
               scp = (sbyte*)ip.ToPointer();
               scp2 = (sbyte*)ip2.ToPointer();

               // The activation key and the remote server string are passed as two separate
               // zero-terminated pointers, in that order.
               mp = NativeMethods.InternetActivation1(scp, scp2);

               Marshal.FreeHGlobal(ip);
               Marshal.FreeHGlobal(ip2);
               returnString = new string(mp);
               return returnString;
            }
        }

        public string LoadShortCodeASR(string fileName)
        {
            IntPtr ip;
            string returnString;
            unsafe 
            {  
               sbyte* mp;
               sbyte* scp;
               ip = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(
                     fileName);
               scp = (sbyte*)ip.ToPointer();

               // Only the file name's characters are passed, as an ANSI path. How the path is
               // resolved is left to the native side.
               mp = NativeMethods.LoadShortCodeASR1(scp);

               Marshal.FreeHGlobal(ip);
               returnString = new string(mp);
               return returnString;
            }
        }

        public string LoadTrialASR(string fileName)
        {
            IntPtr ip;
            string returnString;
            unsafe 
            {  
               sbyte* mp;
               sbyte* scp;
               ip = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(
                     fileName);
               scp = (sbyte*)ip.ToPointer();

               // Follows the same allocate, call, free and copy sequence as LoadShortCodeASR, but
               // uses a different native entry point.
               mp = NativeMethods.LoadTrialASR1(scp);

               Marshal.FreeHGlobal(ip);
               returnString = new string(mp);
               return returnString;
            }
        }

        public string HaveAFeatureTrialLicense(string featureName, string featureVersion)
        {
            IntPtr ip;
            IntPtr ip2;
            string returnString;
            unsafe 
            {  
               sbyte* mp;
               sbyte* scp;
               sbyte* scp2;
               ip = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(
                     featureName);
               ip2 = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(
                     featureVersion);
               scp = (sbyte*)ip.ToPointer();
               scp2 = (sbyte*)ip2.ToPointer();

               // Takes the same name and version pair as HaveAFeatureFullLicense, but calls the
               // trial variant of the native function.
               mp = NativeMethods.HaveAFeatureTrialLicense1(scp, scp2);

               Marshal.FreeHGlobal(ip);
               Marshal.FreeHGlobal(ip2);
               returnString = new string(mp);
               return returnString;
            }
        }

        public string ShortCodeActivation(string shortCode)
        {
            IntPtr ip;
            string returnString;
            unsafe 
            {  
               sbyte* mp;
               sbyte* scp;
               ip = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(
                     shortCode);
               scp = (sbyte*)ip.ToPointer();

               // Passes the same kind of single short-code argument as CancelPendingShortCode, but
               // calls a different native entry point.
               mp = NativeMethods.ShortCodeActivation1(scp);

               Marshal.FreeHGlobal(ip);
               returnString = new string(mp);
               return returnString;
            }
        }
        
    }
}
