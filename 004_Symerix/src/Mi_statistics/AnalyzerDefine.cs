/*
 * Declares comparison conditions and three error-handling choices: fail, null or default.
 */
using System.Numerics;
using Symerix.Data;

namespace Symerix.Statistics
{
    public enum Econd { EcondTrue,EcondFalse,EcondLt,EcondLe,EcondEq,EcondNe,EcondGe,EcondGt }
    public enum EerrorProcessing { Efail, Enull, Edefault }
}
