/*
 * Plain data record for an item with price, heal, boost, debuff and use-count values. The empty
 * constructor sets nothing, so integers start at zero and strings at null.
 */
using UnityEngine;

public class Item
{

    public int Id { get; set; }
    public string Name { get; set; }
    public string Nombre { get; set; }
    public string Description { get; set; }
    public string Descripcion { get; set; }
    public int Price { get; set; }
    public int Heal { get; set; }
    public int Boost { get; set; }
    public int Debuff { get; set; }
	public int Uses { get; set; }

    public Item() { }
}
