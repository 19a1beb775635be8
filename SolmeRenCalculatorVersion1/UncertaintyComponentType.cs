using System.Runtime.Serialization;

namespace SolmeRenCalculatorVersion1
{
    /// <summary>
    /// Integer-backed type whose equality and hashing go by Value. The data-contract namespace
    /// must stay as it is, or stored types read back as Value 0.
    /// </summary>
    [DataContract(Namespace = "http://fi-torbenex/uncertaintycomponenttype")]
    public class UncertaintyComponentType
    {
        public UncertaintyComponentType()
        {
            this.Value = 0;
        }

        public UncertaintyComponentType(int value)
        {
            this.Value = value;
        }

        [DataMember]
        public int Value { get; set; }

        public static bool operator ==(UncertaintyComponentType a, UncertaintyComponentType b)
        {
            // Also covers both being null.
            if (System.Object.ReferenceEquals(a, b))
                return true;
            if (((object)a == null) || ((object)b == null))
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(UncertaintyComponentType a, UncertaintyComponentType b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is UncertaintyComponentType && Value == ((UncertaintyComponentType)obj).Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
