/*
 * Username and password pair serialized as a data contract, Username first; nothing is checked
 * here.
 */
using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion1
{
    [DataContract(
        Namespace = "http://fi-torbenex/auth"
    )]
    public class Auth
    {
        [DataMember(Order = 1)]
        public string Username { set; get; }
        [DataMember(Order = 2)]
        public string Password { set; get; }
    }
}
