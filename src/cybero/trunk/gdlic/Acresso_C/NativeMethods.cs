/*
 * Declares P/Invoke entry points into a native library that take zero to two C-string pointers and
 * return one. Callers need an unsafe context and must supply null-terminated bytes.
 */
using System.Runtime.InteropServices;


namespace bribeLio.CRL.alnoTia
{
    // The functions of the native Acresso_C library, called by ManagedC_DLL.
    // Each one answers with a C string that the library owns.
    internal static unsafe class NativeMethods
    {
        /// <summary>
        /// Pointer types are passed without marshalling, and the runtime resolves the bare library
        /// name per platform, such as Acresso_C.dll on Windows or libAcresso_C.so on Linux.
        /// </summary>
        [DllImport("Acresso_C")]
        public static extern sbyte* Initialize1();

        [DllImport("Acresso_C")]
        public static extern sbyte* CancelPendingShortCode1(sbyte* shortCode);

        [DllImport("Acresso_C")]
        public static extern sbyte* CheckOutFeatureLicense1(sbyte* featureName, sbyte* featureVersion);

        [DllImport("Acresso_C")]
        public static extern sbyte* HaveAFeatureFullLicense1(sbyte* featureName, sbyte* featureVersion);

        [DllImport("Acresso_C")]
        public static extern sbyte* HaveAFeatureTrialLicense1(sbyte* featureName, sbyte* featureVersion);

        [DllImport("Acresso_C")]
        public static extern sbyte* InternetActivation1(sbyte* activationKey, sbyte* remoteServerString);

        [DllImport("Acresso_C")]
        public static extern sbyte* LoadShortCodeASR1(sbyte* fileName);

        [DllImport("Acresso_C")]
        public static extern sbyte* LoadTrialASR1(sbyte* fileName);

        [DllImport("Acresso_C")]
        public static extern sbyte* ShortCodeActivation1(sbyte* shortCode);
    }
}
