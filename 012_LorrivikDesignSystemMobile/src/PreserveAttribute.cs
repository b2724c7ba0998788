/*
 * Marker attribute for any code element; the two-argument constructor sets both flags, which
 * otherwise stay false.
 */
using System;

#pragma warning disable 1591

namespace Lorrivik.DesignSystem.Mobile {
	[AttributeUsage (AttributeTargets.All)]

	public class PreserveAttribute : Attribute {
		
		public bool AllMembers;
		public bool Conditional;

		public PreserveAttribute (bool allMembers, bool conditional)
		{
			AllMembers = allMembers;
			Conditional = conditional;
		}

		public PreserveAttribute ()
		{
		}
	}

}
