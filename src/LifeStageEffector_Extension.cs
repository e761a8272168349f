/*
 * Plays a one-off visual effect on a spawned pawn when its life stage changes, using the effecter
 * named on the new stage's extension. Each tick compares the current stage with the remembered
 * one. The first stage seen only seeds that memory, and both values are saved, so a reload does
 * not replay the effect.
 */
using Verse;
using RimWorld;

namespace DorveTec
{
    public class LifeStageEffectExtension : DefModExtension
    {
        public EffecterDef effecterDef;
    }

    public class CompLifeStageEffector : ThingComp
    {
        private LifeStageDef lastStage;
        private bool initialized = false;

        public Pawn Pawn => (Pawn)parent;

        public override void CompTick()
        {
            base.CompTick();
            if (!Pawn.Spawned) return;

            var curStage = Pawn.ageTracker?.CurLifeStage;
            if (curStage == null) return;

            // Seeding on first sight keeps the effect from firing merely because the pawn spawned
            // or the comp was added.
            if (!initialized)
            {
                lastStage = curStage;
                initialized = true;
                return;
            }

            if (curStage != lastStage)
            {
                var ext = curStage.GetModExtension<LifeStageEffectExtension>();
                if (ext?.effecterDef != null)
                {
                    var effecter = ext.effecterDef.Spawn(Pawn.Position, Pawn.Map, 1f);
                    effecter.Trigger(new TargetInfo(Pawn), TargetInfo.Invalid);
                    effecter.Cleanup();
                }

                // This is updated even when the new stage has no effecter, so each change is
                // handled only once.
                lastStage = curStage;
            }
        }

        public override void PostExposeData()
        {
            base.PostExposeData();
            Scribe_Defs.Look(ref lastStage, "lastStage");  // Save LifeStageDef refs properly
            Scribe_Values.Look(ref initialized, "initialized", false);
        }
    }

    public class CompProperties_LifeStageEffector : CompProperties
    {
        public CompProperties_LifeStageEffector()
        {
            compClass = typeof(CompLifeStageEffector);
        }
    }
}
