/*
 * Two data-contract result kinds numbered from 1, so the enum's default zero matches neither.
 */
using System.Runtime.Serialization;

namespace SolmeRenCalculator {
    [DataContract]
    public enum TestSeriesListResultsType {
        [EnumMember]
        ForControlSamples = 1,
        [EnumMember]
        ForReplicateSamples = 2
    } //enum TestSeriesListResultsType
}
