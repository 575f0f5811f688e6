// Stand-in for the RAIN AI library: the namespaces that the scripts name, and an AIRig whose AI
// has a working memory of named items (RAIN's behaviour tree sets them; here the host does).
using System.Collections.Generic;

namespace RAIN.Action { }
namespace RAIN.Animation { }
namespace RAIN.Entities.Aspects { }
namespace RAIN.Examples { }
namespace RAIN.Navigation { }
namespace RAIN.Representation { }

namespace RAIN.Core
{
	public class AIRig : UnityEngine.MonoBehaviour
	{
		public AI AI = new AI ();
	}

	public class AI
	{
		public WorkingMemory WorkingMemory = new WorkingMemory ();
	}

	public class WorkingMemory
	{
		Dictionary<string, object> items = new Dictionary<string, object> ();

		/// <summary>The item's value, or the type's default when it was never set.</summary>
		public T GetItem<T> (string itemName)
		{
			object value;
			return items.TryGetValue (itemName, out value) ? (T)value : default(T);
		}

		public void SetItem<T> (string itemName, T value) { items[itemName] = value; }
	}
}
