// Does the game's part: joins the comps to a spawned pawn, ticks its stages, reloads.
using DorveTec;
using RimWorld;
using Verse;

// Drives the comps from the command line: the first argument names the stage the ability requires,
// and each later one sets the pawn's stage, ticks the effector and prints whether the ability can
// cast. The effector is then saved, swapped for a fresh comp, loaded and ticked once to show what
// a reload keeps.
var stages = new Dictionary<string, LifeStageDef>();
var effecters = new Dictionary<string, EffecterDef>();
// Reuses the def already made for a name or creates and stores one, so equal names share one
// instance.
T Named<T>(Dictionary<string, T> defs, string name) where T : Def, new() =>
    defs.TryGetValue(name, out var def) ? def : defs[name] = new T { defName = name };
// An argument such as Baby=Flash gives stage Baby carrying an effecter extension named Flash.
LifeStageDef Stage(string arg)
{
    var parts = arg.Split('=');
    var stage = Named(stages, parts[0]);
    if (parts.Length > 1)
        stage.modExtensions.Add(new LifeStageEffectExtension { effecterDef = Named(effecters, parts[1]) });
    return stage;
}

var pawn = new Pawn { ageTracker = new Pawn_AgeTracker(), Map = new Map() };
var abilityProps = new CompProperties_AbilityRequiresLifeStage { requiredLifeStage = Stage(args[0]) };
var ability = (AbilityComp)Activator.CreateInstance(abilityProps.compClass);
ability.parent = new Ability { pawn = pawn };
ability.props = abilityProps;
ThingComp NewEffector()
{
    var comp = (ThingComp)Activator.CreateInstance(new CompProperties_LifeStageEffector().compClass);
    comp.parent = pawn;
    return comp;
}
var effector = NewEffector();

foreach (var arg in args.Skip(1))
{
    var stage = pawn.ageTracker.CurLifeStage = Stage(arg);
    effector.CompTick();
    ability.GizmoDisabled(out var reason);
    Console.WriteLine($"{stage.defName}: can cast {ability.CanCast}, reason {reason ?? "none"}");
}

Scribe.mode = LoadSaveMode.Saving;
effector.PostExposeData();
effector = NewEffector();
Scribe.mode = LoadSaveMode.LoadingVars;
effector.PostExposeData();
Scribe.mode = LoadSaveMode.Inactive;
Console.WriteLine("Reloaded, ticking once");
effector.CompTick();
