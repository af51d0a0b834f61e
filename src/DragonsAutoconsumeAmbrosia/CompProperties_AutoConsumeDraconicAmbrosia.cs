/*
 * Defines properties that attach the ambrosia auto-eat toggle component to whatever thing lists
 * them.
 */
using RimWorld;
using Verse;

namespace DragonsAutoconsumeAmbrosia
{
	public class CompProperties_AutoConsumeDraconicAmbrosia : CompProperties
	{
		public CompProperties_AutoConsumeDraconicAmbrosia()
		{
			compClass = typeof(CompAutoConsumeDraconicAmbrosia);
		}
	}
}
