/* The client's part of the transaction CoEscala: the titles of the grid's columns. */
gx.grid.titles.Gridcoescala_coe = [ "Id", "Grado", "Aclaraci\u00f3n", "N/A", "Puntaje" ];
