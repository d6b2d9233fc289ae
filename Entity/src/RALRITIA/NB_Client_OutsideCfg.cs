using System;
using System.IO;
using Newtonsoft.Json;

namespace RALRITIA
{
    /// <summary>
    /// The project's settings, read from NB_Client_OutsideCfg.json in the application base directory:
    /// the JWT key pair (PKCS#1, base64), the private key for the Authentication scene, its public key for the Gate.
    /// </summary>
    public sealed class NB_Client_OutsideCfg
    {
        private static NB_Client_OutsideCfg _default;

        public static NB_Client_OutsideCfg Default => _default ??=
            JsonConvert.DeserializeObject<NB_Client_OutsideCfg>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "NB_Client_OutsideCfg.json")));

        public string AuthenticationJwtKey { get; set; }
        public string GateJwtKey { get; set; }
    }
}
