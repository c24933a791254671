// Stand-in for Boo's runtime base classes (Boo.Lang): the generator types that compiled Boo
// coroutines derive from. No registry serves the real package.
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang {
	public abstract class GenericGenerator<T> : IEnumerable<T> {
		public abstract IEnumerator<T> GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>MoveNext steps the generator and sets Current to the value it yields.</summary>
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T> {
		public T Current { get; protected set; }
		object IEnumerator.Current { get { return Current; } }
		public abstract bool MoveNext();
		public void Reset() { throw new System.NotSupportedException(); }
		public void Dispose() { }
	}
}
