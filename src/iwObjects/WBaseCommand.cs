using System;

namespace weldaVo.iwObjects
{
	[Serializable]
	public abstract class WBaseCommand
	{
		// The named items that the client hands the command when it runs it; null when it hands none.
		public WContextItems ContextItems { get; set; }
	}
}
