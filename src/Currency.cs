/*
 * Data holder with settable id, text and Experience fields; it has no behavior of its own.
 */
using UnityEngine;

public class Currency {

    public int Id { get; set; }
    public string Name { get; set; }
    public string Nombre { get; set; }
    public string Description { get; set; }
    public string Descripcion { get; set; }
    public int Experience { get; set; }


    public Currency() {}
}
