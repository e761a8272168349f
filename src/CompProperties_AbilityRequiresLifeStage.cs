/*
 * Lets an ability be cast only while the caster's current life stage is the configured one.
 * Otherwise casting is refused and the gizmo is greyed out with a fixed reason.
 */
using Verse;
using Verse.AI;
using RimWorld;

namespace DorveTec
{
    public class CompProperties_AbilityRequiresLifeStage : AbilityCompProperties
    {
        // The life stage the caster must currently be in
        public LifeStageDef requiredLifeStage;
        public CompProperties_AbilityRequiresLifeStage()
        {
            compClass = typeof(CompAbility_RequiresLifeStage);
        }
    }

    public class CompAbility_RequiresLifeStage : AbilityComp
    {
        public CompProperties_AbilityRequiresLifeStage Props => props as CompProperties_AbilityRequiresLifeStage;

        /// <summary>
        /// A null age tracker yields null, which matches only when no required stage is set.
        /// </summary>
        private bool IsCorrectStage =>
            parent.pawn.ageTracker?.CurLifeStage == Props.requiredLifeStage;

        public override bool CanCast => IsCorrectStage;

        public override bool GizmoDisabled(out string reason)
        {
            if (!IsCorrectStage)
            {
                reason = "Wrong life stage.";
                return true;
            }
            reason = null;
            return false;
        }
    }
}
