/*
 * Carries a username and password as a data contract, serialized in that order.
 */
using System.Runtime.Serialization;

namespace SolmeRenCalculator
{
    [DataContract(Namespace = "http://fi-torbenex/auth")]
    public class Auth
    {
        [DataMember(Order = 1)]
        public string Username { get; set; }

        [DataMember(Order = 2)]
        public string Password { get; set; }
    }
}
