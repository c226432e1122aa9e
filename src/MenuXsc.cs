/*
 * Frames the panel sprite this component sits on. Start loads every sprite under the Resources
 * path in Spriteismi and spawns one sprite object per piece beside the panel. It places four
 * corner pieces just outside the panel's world bounds and stretches four edge pieces along its
 * sides. ResizeSpriteToScreen separately scales and centres the panel to fill the main
 * orthographic camera's view.
 */
using System.Collections.Generic;
using UnityEngine;

public class MenuXsc : MonoBehaviour {
    public string Spriteismi = "menu";
    public int Yukseklik = 300;

	void Start () {
        // Pieces are found by sprite name, so the sheet needs menu_solalt, menu_sagalt,
        // menu_solust, menu_sagust, menu_alt, menu_ust, menu_sol and menu_sag; a missing name
        // throws, and so does a duplicate name in Add.
        Dictionary<string, GameObject> Objeler = new Dictionary<string,GameObject>();
        Sprite[] Menuler = Resources.LoadAll<Sprite>(Spriteismi);

        foreach (Sprite parca in Menuler) {
            GameObject obje = new GameObject();
            obje.transform.position = new Vector3(0f,0f,0f);
            obje.AddComponent("SpriteRenderer");
            obje.GetComponent<SpriteRenderer>().sprite = parca;
            obje.GetComponent<SpriteRenderer>().sortingOrder = Yukseklik;
            obje.GetComponent<SpriteRenderer>().sortingLayerName = "Menuler";
            obje.name = parca.name;
            obje.transform.position = transform.position;
            // Pieces join the panel's parent rather than the panel itself, so the panel must have
            // a parent.
            obje.transform.parent = transform.parent.transform;
            Objeler.Add(parca.name,obje);
        }
        // Within one sorting layer, the panel at Yukseklik + 1 draws over the pieces, for example
        // 301 over 300 with the defaults.
        GetComponent<SpriteRenderer>().sortingOrder = Yukseklik + 1;
        Sprite panelSprite = GetComponent<SpriteRenderer>().sprite;
        float pixelsPerUnit = panelSprite.rect.width / panelSprite.bounds.size.x; // how many pixels per unit

        float width = renderer.bounds.extents.x * 2;
        float height = renderer.bounds.extents.y * 2;
        Vector2 centre = renderer.bounds.center;

        // Each corner is pushed out by its own half-size so that its inner corner meets the
        // panel's corner; a panel centred at x 0 with half-width 2 and a corner half-width of 0.25
        // puts that corner at x -2.25.
        Vector2 Sol_Alt = new Vector2(
            centre.x - renderer.bounds.extents.x - Objeler["menu_solalt"].renderer.bounds.extents.x,
            centre.y - renderer.bounds.extents.y - Objeler["menu_solalt"].renderer.bounds.extents.y);
        Objeler["menu_solalt"].transform.position = Sol_Alt;

        Vector2 Sag_Alt = new Vector2(
            centre.x + renderer.bounds.extents.x + Objeler["menu_sagalt"].renderer.bounds.extents.x,
            centre.y - renderer.bounds.extents.y - Objeler["menu_sagalt"].renderer.bounds.extents.y);
        Objeler["menu_sagalt"].transform.position = Sag_Alt;

        Vector2 Sol_Ust = new Vector2(
            centre.x - renderer.bounds.extents.x - Objeler["menu_solust"].renderer.bounds.extents.x,
            centre.y + renderer.bounds.extents.y + Objeler["menu_solust"].renderer.bounds.extents.y);
        Objeler["menu_solust"].transform.position = Sol_Ust;

        Vector2 Sag_Ust = new Vector2(
            centre.x + renderer.bounds.extents.x + Objeler["menu_sagust"].renderer.bounds.extents.x,
            centre.y + renderer.bounds.extents.y + Objeler["menu_sagust"].renderer.bounds.extents.y);
        Objeler["menu_sagust"].transform.position = Sag_Ust;

        Vector3 v = Objeler["menu_alt"].transform.localScale;
        // This is the panel width in the panel sprite's pixels. For example, 2 units at 100 pixels
        // per unit gives a world x scale of 200. The piece's local scale undoes the menu's scale,
        // so it multiplies in.
        v.x *= width * pixelsPerUnit;
        Objeler["menu_alt"].transform.localScale = v;
        Objeler["menu_ust"].transform.localScale = v;

        Vector3 h = Objeler["menu_sol"].transform.localScale;
        h.y *= height * pixelsPerUnit;
        Objeler["menu_sol"].transform.localScale = h;
        Objeler["menu_sag"].transform.localScale = h;

        // Edges reuse the corner coordinates so they sit in the same strips as the corners,
        // centred on the panel at z 1.
        Objeler["menu_alt"].transform.position = new Vector3(centre.x,Sol_Alt.y,1f);
        Objeler["menu_ust"].transform.position = new Vector3(centre.x,Sol_Ust.y,1);
        Objeler["menu_sol"].transform.position = new Vector3(Sol_Alt.x,centre.y,1f);
        Objeler["menu_sag"].transform.position = new Vector3(Sag_Alt.x,centre.y,1);
	}
    void ResizeSpriteToScreen() {
        var width = Screen.width;
        var height = Screen.height;
        var sr = GetComponent<SpriteRenderer>();

        transform.localScale = new Vector3(1, 1, 1);
        var width_sprite = sr.sprite.bounds.size.x;
        var height_sprite = sr.sprite.bounds.size.y;

        // Orthographic size is half the view height, and the width follows from the screen aspect.
        // Size 5 on a 1920 by 1080 screen gives a view of 10 by about 17.78 units, so a 2 by 2
        // sprite is scaled by about 8.89 and 5.
        var world_screen_height = Camera.main.orthographicSize * 2.0f;

        var world_screen_width = world_screen_height / height * width;
        var x = world_screen_width / width_sprite;
        var y = world_screen_height / height_sprite;

        transform.localScale = new Vector3(x, y, 1f);

        Vector3 merkez = Camera.main.transform.position;
        merkez.z = 1f;
        transform.position = merkez;
    }
}
