using System;
using System.Collections;
using System.Windows.Forms;

namespace Pruefsystem
{
	/// <summary>
	/// Sortieren einer ListView anhand einer Spalte
	/// </summary>
	public class ColumnSorter : IComparer
	{
		/// <summary>Sortiereinstellungen: Spalte, Sortierrichtung (asc, desc)</summary>
		private int col;
		/// <summary>
		/// Only Descending reverses the result; Ascending and None both sort ascending.
		/// </summary>
		private SortOrder order;

		/// <summary>
		/// Konstruktor der ColumnSorter-Klasse. Sortiert standardmässig in der ersten Spalte aufsteigend.
		/// </summary>
		public ColumnSorter()
		{
			// Sortiereinstellungen initialisieren
			col = 0;
			order = SortOrder.Ascending;
		}

		/// <summary>
		/// Konstruktor der ColumnSorter-Klasse
		/// </summary>
		/// <param name="column">Spalte, nach der sortiert werden soll</param>
		/// <param name="order">Aufsteigend (asc) oder Absteigend (desc)</param>
		public ColumnSorter(int column, SortOrder order)
		{
			// Every item compared must have a subitem at this index.
			col = column;
			this.order = order;
		}

		/// <summary>
		/// Methode wird intern von den Sortierungsalgorithmen des .NET Frameworks aufgerufen, 
		/// um zwei Objekte zu vergleichen (x ist Vorgänger von y)
		/// </summary>
		/// <param name="x">vorher</param>
		/// <param name="y">nachher</param>
		/// <returns>0 wenn x = y, &lt;0 wenn x &lt; y, und &gt;0 wenn x &gt; y.</returns>
		public int Compare(Object x, Object y)
		{
			// Vergleichsergebnis
			int erg;
			// A pair compares as dates only when both cells parse under the current culture.
			// Otherwise both compare as text, so a date next to a non-date cell is compared as
			// text.
			try
			{
				// Sortiere Datum
				DateTime p1 = DateTime.Parse(((ListViewItem)x).SubItems[this.col].Text);
				DateTime p2 = DateTime.Parse(((ListViewItem)y).SubItems[this.col].Text);
				
				// Vergleichsergebnis
				erg = DateTime.Compare(p1, p2);
			}
			catch
			{
				// Sortiere Text
				erg = String.Compare(((ListViewItem)x).SubItems[this.col].Text, ((ListViewItem)y).SubItems[this.col].Text);
			}

			// Die Sortierung muss ggf. umgedreht werden.
			if(order == SortOrder.Descending)
				// Vorzeichen des Ergebnisses ändern
				erg *= -1;
			return erg;
		}
	}
}
