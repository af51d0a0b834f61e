/* Plays the game's part: ambrosia lies at the x positions given. */
#:property TargetFramework=net10.0
#:project ../src/DragonsAutoconsumeAmbrosia.csproj
using System.Xml.Linq;
using DragonsAutoconsumeAmbrosia;
using RimWorld;
using Verse;

// The labels printed below come from this file, read relative to the working directory, which the
// test sets to the project root.
foreach (var e in XDocument.Load("Languages/English/Keyed/Keys.xml").Root.Elements())
	Translator.texts[e.Name.LocalName] = e.Value;
// With the loaded pawn's hunger of 0.7, this nutrition of 0.3 makes the stub's stack count
// (int)(0.7 / 0.3) = 2.
ThingDef ambrosia = new ThingDef { defName = "DraconicAmbrosia", nutrition = 0.3f }, human = new ThingDef { comps = { new CompProperties_AutoConsumeDraconicAmbrosia() } };
DefDatabase<ThingDef>.defs.Add(ambrosia);
DefDatabase<HediffDef>.defs.Add(new HediffDef { defName = "StrongDraconicDrug" });
Pawn pawn = new Pawn { def = human, Faction = Faction.OfPlayer }, loaded = new Pawn { def = human, Faction = Faction.OfPlayer, Map = new Map(), hunger = 0.7f };
// Each argument becomes one ambrosia at that integer position.
loaded.Map.AddRange(args.Select(x => new Thing { def = ambrosia, Position = int.Parse(x) }));

var toggle = (Command_Toggle)pawn.GetComp<ThingComp>().CompGetGizmosExtra().Single();
Console.WriteLine($"{toggle.defaultLabel}: {toggle.isActive()}");
toggle.toggleAction();
// Values looked up while saving is set are stored, then read back into the second pawn's comp once
// it is cleared.
Scribe_Values.saving = true;
pawn.GetComp<ThingComp>().PostExposeData();
Scribe_Values.saving = false;
loaded.GetComp<ThingComp>().PostExposeData();
Console.WriteLine($"Loaded: {loaded.GetComp<CompAutoConsumeDraconicAmbrosia>().Enabled}");
var job = new JobGiver_AutoConsumeDraconicAmbrosia().TryGiveJob(loaded);
Console.WriteLine(job == null ? "No job" : $"{job.def.defName} at {job.targetA.Position}, count {job.count}");
