/*
 * Holds shared constants: a plan id and a minimum decimal amount.
 */
using System;

namespace IxtaNia.Axiom.Data
{
    internal static class AxiomData
    {
        public const String TreadLoyaltyPlanId = "2110";
        public static readonly decimal MinAxiomTreadLoyaltyAmount = 500M;
    }
}
