using UnityEngine;

/// <summary>
/// The chosen language (0 English, 1 Greek, 2 Thai) and the loading pictures in that language.
/// </summary>
public class translation : MonoBehaviour {

	public static int bn = 0;
	public static Texture loading_p1, loading_p2, loading_p3, loading_cop1, loading_e1, loading_e2;
}
