/* A plain stand-in for the game, not rebuilt: only what the mod calls. */
using System;
using System.Collections.Generic;
using System.Linq;
using RimWorld;
using Verse;
using Verse.AI;

namespace UnityEngine { public class Texture2D { } }

namespace Verse
{
	public class Def { public string defName; }
	public class ThingDef : Def { public List<CompProperties> comps = new(); public float nutrition; }
	public class HediffDef : Def { }
	public class CompProperties { public Type compClass; }
	public class Gizmo { }
	public class Command_Toggle : Gizmo { public string defaultLabel, defaultDesc; public object icon; public Func<bool> isActive; public Action toggleAction; }
	public class Map : List<Thing> { }
	public class TraverseParms { public static object For(Pawn p) => p; }
	public class ThingRequest { public static ThingDef ForDef(ThingDef d) => d; }
	public class Pawn_HealthTracker { public HediffSet hediffSet = new(); }
	public class HediffSet : List<HediffDef> { public bool HasHediff(HediffDef d) => Contains(d); }
	public class ContentFinder<T> where T : new() { public static T Get(string path, bool report) => new T(); }
	public class DefDatabase<T> where T : Def { public static List<T> defs = new(); public static T GetNamed(string n) => defs.Find(d => d.defName == n); }
	public class Thing { public ThingDef def; public int Position; public Map Map; public bool forbidden, reserved; public bool IsForbidden(Pawn p) => forbidden; }
	public class ThingComp { public ThingWithComps parent; public virtual void PostExposeData() { } public virtual IEnumerable<Gizmo> CompGetGizmosExtra() => null; }
	public class Pawn : ThingWithComps { public Faction Faction; public float hunger; public Pawn_HealthTracker health = new(); public bool CanReserve(Thing t) => !t.reserved; }

	public class ThingWithComps : Thing
	{
		List<ThingComp> comps;
		public T GetComp<T>() => (comps = comps ?? def.comps.Select(p => (ThingComp)Activator.CreateInstance(p.compClass))
			.Select(c => { c.parent = this; return c; }).ToList()).OfType<T>().FirstOrDefault();
	}

	public class Scribe_Values
	{
		public static bool saving;
		static Dictionary<string, object> data = new();
		/// <summary>
		/// Unlike the game's Scribe, which writes to and reads from a save file, this stub keeps
		/// one static dictionary keyed by label, so what one comp saves, any other comp loads.
		/// </summary>
		public static void Look<T>(ref T value, string label, T defaultValue) => value = saving ? (T)(data[label] = value) : data.TryGetValue(label, out var v) ? (T)v : defaultValue;
	}

	public static class Translator
	{
		public static Dictionary<string, string> texts = new();
		public static string Translate(this string key) => texts.TryGetValue(key, out var text) ? text : key;
	}

	public class GenClosest
	{
		/// <summary>
		/// Positions here are single integers and distance is their difference; the game measures
		/// on the map grid and checks reachability, while this stub ignores the mode and the
		/// traverse parameters.
		/// </summary>
		public static Thing ClosestThingReachable(int root, Map map, ThingDef def, PathEndMode mode, object parms, float maxDistance, Predicate<Thing> validator) =>
			map.Where(t => t.def == def && validator(t)).OrderBy(t => Math.Abs(t.Position - root)).FirstOrDefault(t => Math.Abs(t.Position - root) <= maxDistance);
	}
}

namespace Verse.AI
{
	public enum PathEndMode { ClosestTouch }
	public class JobDef : Def { }
	public class Job { public JobDef def; public Thing targetA; public int count; }
	public class JobMaker { public static Job MakeJob(JobDef def, Thing target) => new Job { def = def, targetA = target }; }
	public abstract class ThinkNode_JobGiver { public abstract Job TryGiveJob(Pawn pawn); }
}

namespace RimWorld
{
	public class Faction { public static Faction OfPlayer = new(); }
	public class JobDefOf { public static JobDef Ingest = new() { defName = "Ingest" }; }

	public class FoodUtility
	{
		public static float GetNutrition(Pawn p, Thing t, ThingDef def) => def.nutrition;
		public static int WillIngestStackCountOf(Pawn p, ThingDef def, float n) => (int)(p.hunger / n);
	}
}
