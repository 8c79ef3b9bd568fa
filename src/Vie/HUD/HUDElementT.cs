/*
 * Lists four element kinds; Error comes first, so it is the default zero value.
 */
namespace Vie.HUD {

	public enum HUDElementT {

		Error,
		Sprite,
		Label,
		Button

	}

}
