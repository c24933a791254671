/// <summary>
/// Plays three audio clips one after another when the object's collider is clicked. OnMouseDown
/// hands Unity an enumerator, which Unity runs as a coroutine; each step plays one clip and waits
/// that clip's length before the next.
/// </summary>
[System.Serializable]
public class EasterDrink : UnityEngine.MonoBehaviour {
	public UnityEngine.AudioClip easteraudio;
	public UnityEngine.AudioClip easteraudioaw;
	public UnityEngine.AudioClip easteraudiofull;
	public EasterDrink() {
	}
	public virtual void Start(){
	}
	public virtual void Update(){
	}
	public virtual System.Collections.IEnumerator OnMouseDown(){
		// Each click builds a new generator and enumerator, so every click restarts the sequence
		// from the first clip.
		return new EasterDrink.OnMouseDownGenerator(this).GetEnumerator();
	}
	[System.Serializable]
	internal sealed class OnMouseDownGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
		internal EasterDrink self;
		public OnMouseDownGenerator(EasterDrink self_) {
			self = self_;
		}
		public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() {
			return new EasterDrink.OnMouseDownGenerator.Enumerator(self);
		}
		[System.Serializable]
		internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
			internal EasterDrink self;
			public Enumerator(EasterDrink self_) {
				self = self_;
			}
			internal int state;
			/// <summary>
			/// Plays the three clips in turn on the drink's audio source, yielding each clip's length.
			/// </summary>
			public override bool MoveNext() {
				UnityEngine.AudioClip clip;
				// The post-increment picks the current case and advances in one step. Calls 0 to 2
				// play clips; the fourth call sees 3, hits default and ends the coroutine.
				switch (state++) {
				case 0: clip = self.easteraudio; break;
				case 1: clip = self.easteraudioaw; break;
				case 2: clip = self.easteraudiofull; break;
				default: return false;
				}
				self.audio.PlayOneShot(clip);
				// Waiting clip.length seconds lets the next clip start only after this one has
				// finished.
				Current = new UnityEngine.WaitForSeconds(clip.length);
				return true;
			}
		}
	}
	public virtual void Main(){
	}
}
