using System;

namespace SolviTro
{
    /// <summary>
    /// Holder of the SDK's consent rules, imported with "using static" by buildDataForPreferenceCenter.
    /// The rules themselves are members of CMPSDK (processParentChildToggleRules, processSDKRule_*, processSyncRules);
    /// none is called through this class.
    /// </summary>
    internal static class RulesEngine
    {
    }
}
