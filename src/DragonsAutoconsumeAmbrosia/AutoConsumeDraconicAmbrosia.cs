/*
 * Keeps a per-pawn flag, saved with the game and flipped by a button on player pawns, and turns it
 * into eating jobs. The job giver reads the flag via GetComp, so pawns lacking the component never
 * get a job. Its two defs are looked up once and cached in statics shared by all pawns.
 */
using System.Collections.Generic;
using RimWorld;
using UnityEngine;
using Verse;
using Verse.AI;

namespace DragonsAutoconsumeAmbrosia
{
	public class CompAutoConsumeDraconicAmbrosia : ThingComp
	{
		private bool enabled;
		public bool Enabled => enabled;

		private static readonly Texture2D ToggleIcon =
			ContentFinder<Texture2D>.Get("Things/Item/Special/DraconicAmbrosia_a", false)
			?? ContentFinder<Texture2D>.Get("Things/Item/Special/DraconicAmbrosia", false)
			?? ContentFinder<Texture2D>.Get("UI/Commands/TempLower", true);

		public override void PostExposeData()
		{
			// Saves lacking this key load with the toggle off.
			Scribe_Values.Look(ref enabled, "autoConsumeDraconicAmbrosia", false);
		}

		public override IEnumerable<Gizmo> CompGetGizmosExtra()
		{
			if (!(parent is Pawn pawn) || pawn.Faction != Faction.OfPlayer)
			{
				yield break;
			}

			Command_Toggle toggle = new Command_Toggle();
			toggle.defaultLabel = "DAA_AutoConsumeDraconicAmbrosia_Label".Translate();
			toggle.defaultDesc = "DAA_AutoConsumeDraconicAmbrosia_Desc".Translate();
			toggle.icon = ToggleIcon;
			// Both lambdas capture the field, so the button always shows and changes the live
			// value.
			toggle.isActive = () => enabled;
			toggle.toggleAction = () => enabled = !enabled;

			yield return toggle;
		}
	}

	public class JobGiver_AutoConsumeDraconicAmbrosia : ThinkNode_JobGiver
	{
		private static ThingDef draconicAmbrosiaDef;
		private static HediffDef strongDraconicDrugDef;
		private static bool defLookedUp;

		private static void LookupDefs()
		{
			if (defLookedUp)
			{
				return;
			}

			// Set before the lookups, so they run only on the first call.
			defLookedUp = true;
			draconicAmbrosiaDef = DefDatabase<ThingDef>.GetNamed("DraconicAmbrosia");
			strongDraconicDrugDef = DefDatabase<HediffDef>.GetNamed("StrongDraconicDrug");
		}

		public override Job TryGiveJob(Pawn pawn)
		{
			CompAutoConsumeDraconicAmbrosia comp = pawn.GetComp<CompAutoConsumeDraconicAmbrosia>();
			if (comp == null || !comp.Enabled)
			{
				return null;
			}

			// Rechecked because a saved flag can outlast the pawn's membership in the player's
			// faction.
			if (pawn.Faction != Faction.OfPlayer)
			{
				return null;
			}

			LookupDefs();

			if (pawn.health.hediffSet.HasHediff(strongDraconicDrugDef))
			{
				return null;
			}

			Thing ambrosia = GenClosest.ClosestThingReachable(
				pawn.Position,
				pawn.Map,
				ThingRequest.ForDef(draconicAmbrosiaDef),
				PathEndMode.ClosestTouch,
				TraverseParms.For(pawn),
				maxDistance: 9999f,
				validator: t => !t.IsForbidden(pawn) && pawn.CanReserve(t));

			if (ambrosia == null)
			{
				return null;
			}

			float nutrition = FoodUtility.GetNutrition(pawn, ambrosia, draconicAmbrosiaDef);
			Job job = JobMaker.MakeJob(JobDefOf.Ingest, ambrosia);
			job.count = FoodUtility.WillIngestStackCountOf(pawn, draconicAmbrosiaDef, nutrition);

			// A zero count is raised to one so the job still eats an item.
			if (job.count < 1)
			{
				job.count = 1;
			}

			return job;
		}
	}
}
