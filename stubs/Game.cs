// A plain stand-in of the game's assemblies, not the game: only the members the mod uses.
using System;
using System.Collections.Generic;
using System.Linq;
using Verse;

namespace Verse
{
    public class Def
    {
        public string defName;
        public List<DefModExtension> modExtensions = new List<DefModExtension>();
        public T GetModExtension<T>() where T : DefModExtension => modExtensions.OfType<T>().FirstOrDefault();
    }

    public class DefModExtension { }
    public class LifeStageDef : Def { }

    public class EffecterDef : Def { public Effecter Spawn(IntVec3 target, Map map, float scale) => new Effecter { def = this }; }
    public struct IntVec3 { }
    public class Map { }

    public class Effecter
    {
        public EffecterDef def;
        /// <summary>
        /// Trigger here only prints names, where RimWorld's Effecter runs its sub-effecters, and
        /// Cleanup does nothing.
        /// </summary>
        public void Trigger(TargetInfo a, TargetInfo b) => Console.WriteLine($"{def.defName} effect on {a.Thing.GetType().Name}");
        public void Cleanup() { }
    }

    public struct TargetInfo { public static TargetInfo Invalid; public Thing Thing; public TargetInfo(Thing thing) { Thing = thing; } }
    public class Thing { public Map Map; public IntVec3 Position; public bool Spawned => Map != null; }
    public class ThingWithComps : Thing { }
    public class Pawn : ThingWithComps { public Pawn_AgeTracker ageTracker; }
    public class Pawn_AgeTracker { public LifeStageDef CurLifeStage; }
    public class CompProperties { public Type compClass; }
    public class ThingComp { public ThingWithComps parent; public virtual void CompTick() { } public virtual void PostExposeData() { } }
    public enum LoadSaveMode { Inactive, Saving, LoadingVars }

    public static class Scribe
    {
        public static LoadSaveMode mode;
        public static Dictionary<string, object> saved = new Dictionary<string, object>();
    }

    public static class Scribe_Values
    {
        /// <summary>
        /// Values go to the static saved dictionary by label in this stub, not to a save file as in
        /// RimWorld.
        /// </summary>
        public static void Look<T>(ref T value, string label, T defaultValue)
        {
            if (Scribe.mode == LoadSaveMode.Saving)
                Scribe.saved[label] = value;
            else if (Scribe.mode == LoadSaveMode.LoadingVars)
                value = Scribe.saved.TryGetValue(label, out var stored) ? (T)stored : defaultValue;
        }
    }

    public static class Scribe_Defs
    {
        public static void Look<T>(ref T value, string label) where T : Def => Scribe_Values.Look(ref value, label, null);
    }
}

namespace Verse.AI
{
    public class Job { }
}

namespace RimWorld
{
    public class AbilityCompProperties { public Type compClass; }
    public class Ability { public Pawn pawn; }

    public class AbilityComp
    {
        public Ability parent;
        public AbilityCompProperties props;
        public virtual bool CanCast => true;
        public virtual bool GizmoDisabled(out string reason) { reason = null; return false; }
    }
}
