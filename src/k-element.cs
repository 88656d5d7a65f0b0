using System;
using System.Xml.Serialization;
using System.Drawing;

// Anzeige von Daten aus dem K-CENTER auf einem Bildschirm per Script (XML-Datei)
namespace WelteLin
{
	// Klasse für ausgegebenen Text (mit einer Hintergrundfarbe)
	public class EBkgText : EText
	{
		/// <summary>
		/// Hintergrundfarbe.
		/// </summary>
		protected Color farbeBkg;

		/// <summary>
		/// Hintergrundfarbe als String.
		/// </summary>
		[XmlAttribute]
		public string FarbeBkg {
			get {
				return farbeBkg.ToArgb ().ToString ("X08");
			}
			set {
				// Parses eight hex digits as ARGB with alpha first. Example: "FF0000FF" is opaque
				// blue. Convert.ToInt32 with base 16 accepts values with the top bit set as
				// negative numbers, and this round-trips with the "X08" getter.
				farbeBkg = Color.FromArgb (Convert.ToInt32 (value, 16));
			}
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="text">auszugebender Text.</param>
		/// <param name="width">Breite des Textfelds in Pixeln.</param>
		public EBkgText (string text, float width) : this (text)
		{
			this.Width = width;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="text">auszugebender Text.</param>
		public EBkgText (string text) : this ()
		{
			this.Text = text;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public EBkgText () : base ()
		{
			// These defaults apply when the XML omits the attributes, because XmlSerializer needs
			// the parameterless constructor.
			this.farbeBkg = Color.LightGray;
			this.FontText = "ArialBlack";
			this.FontTextHeight = 15;
		}

		/// <summary>
		/// Zeichenmethode.
		/// </summary>
		/// <param name="epa">Informationen, die für das Zeichnen notwendig sind.</param>
		public override void Paint (ElementPaintArgs epa)
		{
			string text;
			// Only the culture string "de" selects the German text. Every other culture uses Text.
			if (Element.Culture == "de") {
				text = this.Text_de;
			} else {
				text = this.Text;
			}
			Font fontText = new Font (this.FontText, this.FontTextHeight);
			SizeF sizeF = epa.Graph.MeasureString (text, fontText);
			// Width and Height only grow to fit the text. Values taken from the configuration act
			// as minimum sizes.
			if (this.Width < sizeF.Width) {
				this.Width = sizeF.Width;
			}
			if (this.Height < sizeF.Height) {
				this.Height = sizeF.Height;
			}
			// The background fills the whole element rectangle, which can be larger than the text.
			Brush brushBkg = new SolidBrush (this.farbeBkg);
			Brush brushText = new SolidBrush (this.farbeText);
			epa.Graph.FillRectangle (brushBkg, new RectangleF (epa.X, epa.Y, this.Width, this.Height));
			RectangleF layoutRectangle = new RectangleF (epa.X, epa.Y, this.Width, this.Height);
			epa.Graph.DrawString (text, fontText, brushText, layoutRectangle);
			brushBkg.Dispose ();
			brushText.Dispose ();
			fontText.Dispose ();
		}
	}
	//---------------------------------------------------------------------------------------
	public class EVar : Element
	{
		/// <summary>
		/// Farbe des Variablenwerts.
		/// </summary>
		protected Color farbeVar;

		/// <summary>
		/// Farbe des Variablenwerts als String.
		/// </summary>
		[XmlAttribute]
		public string FarbeVar {
			get {
				return farbeVar.ToArgb ().ToString ("X08");
			}
			set {
				// Same ARGB hex format as in EBkgText: alpha first, eight digits.
				farbeVar = Color.FromArgb (Convert.ToInt32 (value, 16));
			}
		}

		/// <summary>
		/// Variablenschrift.
		/// </summary>
		[XmlAttribute]
		public string FontVar {
			get;
			set;
		}

		/// <summary>
		/// Variablenschrifthöhe.
		/// </summary>
		[XmlAttribute]
		public float FontVarHeight {
			get;
			set;
		}

		/// <summary>
		/// Name der Variablen.
		/// </summary>
		[XmlAttribute]
		public string Name {
			get;
			set;
		}

		/// <summary>
		/// Formatierung im "Format String".
		/// </summary>
		[XmlAttribute]
		public string Format {
			get;
			set;
		}

		/// <summary>
		/// Faktor, der die Variable bei der Ausgabe mit der Zahl korrigiert.
		/// </summary>
		[XmlAttribute]
		public double Factor {
			get;
			set;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">K-Parameter.</param>
		/// <param name="format">Format für die Ausgabe.</param>
		/// <param name="factor">Korrekturfaktor für die Variable.</param>
		/// <param name="x">Position auf der x-Achse.</param>
		public EVar (string name, string format, double factor, float x) : this (name, format, factor)
		{
			this.X = x;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">K-Parameter.</param>
		/// <param name="format">Format für die Ausgabe.</param>
		/// <param name="factor">Korrekturfaktor für die Variable.</param>
		public EVar (string name, string format, double factor) : this (name, format)
		{
			this.Factor = factor;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">K-Parameter.</param>
		/// <param name="format">Format für die Ausgabe.</param>
		public EVar (string name, string format) : this (name)
		{
			this.Format = format;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">K-Parameter.</param>
		/// <param name="x">Position auf der x-Achse.</param>
		public EVar (string name, float x) : this (name)
		{
			this.X = x;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">K-Parameter.</param>
		public EVar (string name) : this ()
		{
			this.Name = name;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public EVar () : base ()
		{
			this.farbeVar = Color.Blue;
			this.FontVar = "Arial";
			this.FontVarHeight = 12;
			// A factor of 1 leaves the value unscaled when the XML gives no Factor.
			this.Factor = 1;
		}

		/// <summary>
		/// Zeichenmethode.
		/// </summary>
		/// <param name="epa">Informationen, die für das Zeichnen notwendig sind.</param>
		public override void Paint (ElementPaintArgs epa)
		{
			// Standardvariablenfont
			Font fontVar = new Font (this.FontVar, this.FontVarHeight);

			// Text, der ausgegeben wird.
			string value = this.Name;

			// Parameter holen.
			Parameter par = epa.ps [this.Name];

			// If the name is not in the ParameterSet, the variable name itself is drawn as the
			// text.
			if (par != null) {
				// DatenSet setzen, um aktuelle Daten des K-Centers zu bekommen.
				par.ds = epa.ds;

				// Only unsigned integer types are scaled by Factor and formatted with Format.
				// Every other type is shown through its own ToString.
				if (par.Value.GetType () == typeof(UInt32)
				    || par.Value.GetType () == typeof(UInt16)
				    || par.Value.GetType () == typeof(Byte)) {
					double val;
					// falls 106, 110 oder 105-Wert: ausgeben.
					val = Convert.ToDouble (par.Value);

					// angepasste Werte
					// Beispiel: FormatString für ED-Grenzwerte "0.00", Faktor 27.77024 = 360000 / 13000
					val *= this.Factor;
					value = val.ToString (this.Format);
				} else {
					// falls nicht: als Text ausgeben.
					value = par.Value.ToString ();
				}
			}

			// Text gemäß Parameter den Variablenfont zuordnen.
			SizeF sizeOfValue = epa.Graph.MeasureString (value, fontVar);

			// Width is set anew from the measured text on every paint, so it can shrink. Height
			// only ever grows.
			this.Width = sizeOfValue.Width;
			if (this.Height < sizeOfValue.Height) {
				this.Height = sizeOfValue.Height;
			}

			// Wert ausgeben.
			RectangleF rctValue = new RectangleF (
			                      epa.X, epa.Y, 
			                      this.Width, this.Height);
			Brush brushVar = new SolidBrush (this.farbeVar);
			epa.Graph.DrawString (value, fontVar, 
			                      brushVar, 
			                      rctValue);
			brushVar.Dispose ();
			fontVar.Dispose ();
		}
	}
	//--------------------------------------------------------------------------
	public class EVarDef : EVar
	{
		/// <summary>
		/// Farbe des Variablenwerts.
		/// </summary>
		protected Color farbeDef;

		/// <summary>
		/// Farbe des Variablenwerts als String.
		/// </summary>
		[XmlAttribute]
		public string FarbeDef {
			get {
				return farbeDef.ToArgb ().ToString ("X08");
			}
			set {
				farbeDef = Color.FromArgb (Convert.ToInt32 (value, 16));
			}
		}

		/// <summary>
		/// Variableschrift.
		/// </summary>
		[XmlAttribute]
		public string FontDef {
			get;
			set;
		}

		/// <summary>
		/// Variableschrift bei nicht-default-Werten.
		/// </summary>
		[XmlAttribute]
		public string FontNonDef {
			get;
			set;
		}

		/// <summary>
		/// Farbe des Variablenwerts.
		/// </summary>
		protected Color farbeNonDef;

		/// <summary>
		/// Farbe des Variablenwerts als String.
		/// </summary>
		[XmlAttribute]
		public string FarbeNonDef {
			get {
				return farbeNonDef.ToArgb ().ToString ("X08");
			}
			set {
				farbeNonDef = Color.FromArgb (Convert.ToInt32 (value, 16));
			}
		}

		/// <summary>
		/// Variablenschrifthöhe.
		/// </summary>
		[XmlAttribute]
		public float FontDefHeight {
			get;
			set;
		}

		/// <summary>
		/// Variablenschrifthöhe bei nicht-default-Werten.
		/// </summary>
		[XmlAttribute]
		public float FontNonDefHeight {
			get;
			set;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">K-Parameter.</param>
		/// <param name="x">Position auf der x-Achse.</param>
		public EVarDef (string name, float x) : this (name)
		{
			this.X = x;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">K-Parameter.</param>
		/// <param name="format">Format für die Ausgabe.</param>
		/// <param name="factor">Korrekturfaktor für die Variable.</param>
		/// <param name="x">Position auf der x-Achse.</param>
		public EVarDef (string name, string format, float factor, float x) : this (name)
		{
			this.Format = format;
			this.Factor = factor;
			this.X = x;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">K-Parameter.</param>
		public EVarDef (string name) : this ()
		{
			this.Name = name;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public EVarDef () : base ()
		{
			// Defaults for the bracketed default value. The non-default style, red by default,
			// replaces it when the current value differs.
			this.farbeDef = Color.LightGray;
			this.FontDef = "Arial";
			this.FontDefHeight = 12;
			this.farbeNonDef = Color.Red;
			this.FontNonDef = "Arial";
			this.FontNonDefHeight = 12;
		}

		/// <summary>
		/// Zeichenmethode.
		/// </summary>
		/// <param name="epa">Informationen, die für das Zeichnen notwendig sind.</param>
		public override void Paint (ElementPaintArgs epa)
		{
			// Text, der ausgegeben wird.
			string valueAct = this.Name;

			// Standardvariablenfont
			Font fontAct = new Font (this.FontVar, this.FontVarHeight);
			string valueDef = this.Name;

			// Standardvariablenfont
			Font fontDef = new Font (this.FontDef, this.FontDefHeight);
			Brush brushDef = new SolidBrush (this.farbeDef);

			// Parameter holen.
			Parameter par = epa.ps [this.Name];

			if (par != null) {
				// DatenSet setzen, um aktuelle Daten des K-Centers zu bekommen.
				par.ds = epa.ds;

				// Only UInt16 values are scaled and formatted here. All other types are shown as
				// plain text for both the current and the default value.
				if (par.Value.GetType () == typeof(UInt16)) {
					// falls 106-Wert: ausgeben.
					double val = Convert.ToDouble (par.Value) * this.Factor;
					// angepasste Werte
					// Beispiel: FormatString für ED-Grenzwerte "0.00", Faktor 27.77024 = 360000 / 13000
					valueAct = val.ToString (this.Format);
					// The default value is scaled and formatted exactly like the current value.
					// Without this, the string comparison below would flag a difference that does
					// not exist.
					double valDef = Convert.ToDouble (par.Default) * this.Factor;
					valueDef = valDef.ToString (this.Format);
				} else {
					// falls nicht: als Text ausgeben.
					valueAct = par.Value.ToString ();
					valueDef = par.Default.ToString ();
				}
			}

			// Highlighting compares the formatted strings, not the raw numbers. Two values that
			// differ only below the precision of Format therefore count as equal and are not
			// highlighted.
			if (valueAct != valueDef) {
				fontDef.Dispose ();
				brushDef.Dispose ();
				fontDef = new Font (this.FontNonDef, this.FontNonDefHeight);
				brushDef = new SolidBrush (this.farbeNonDef);
			}
			// Text gemäß Parameter den Variablenfont zuordnen.
			SizeF sizeOfValue = epa.Graph.MeasureString (valueAct, fontAct);

			// Wert ausgeben.
			RectangleF rctValue = new RectangleF (
			                      epa.X, epa.Y, 
			                      sizeOfValue.Width, sizeOfValue.Height);
			Brush brushVar = new SolidBrush (this.farbeVar);
			epa.Graph.DrawString (valueAct, fontAct, 
			                      brushVar, 
			                      rctValue);

			// Defaultwert in spitzen Klammer dahinter ausgeben.
			// Der Defaultwert soll leicht überlappend hinter dem aktuellen Wert stehen.
			valueDef = "<" + valueDef + ">";
			// The default text starts 5 pixels before the end of the current value, so the two
			// overlap slightly.
			SizeF sizeOfValueDef = epa.Graph.MeasureString (valueDef, fontDef);
			RectangleF rctDefValue = new RectangleF (
			                         epa.X + sizeOfValue.Width - 5, epa.Y, 
			                         sizeOfValueDef.Width, sizeOfValueDef.Height);
			epa.Graph.DrawString (valueDef, fontDef, 
			                      brushDef, 
			                      rctDefValue);

			// Berechnung der Element-Breite und -Höhe für die gesamte Ausgabe.
			RectangleF rctHoehe = RectangleF.Union (rctValue, rctDefValue);
			this.Width = rctHoehe.Width;
			if (this.Height < rctHoehe.Height) {
				this.Height = rctHoehe.Height;
			}
			brushVar.Dispose ();
			brushDef.Dispose ();
			fontAct.Dispose ();
			fontDef.Dispose ();
		}
	}
	//--------------------------------------------------------------------------
	public class EVarStringlist : EVar
	{
		/// <summary>
		/// Stringliste.
		/// </summary>
		public string[] Strings {
			get;
			set;
		}

		/// <summary>
		/// Stringliste, de.
		/// </summary>
		public string[] Strings_de {
			get;
			set;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">K-Parameter.</param>
		/// <param name="x">Position auf der x-Achse.</param>
		/// <param name="stringList">Stringliste.</param>
		public EVarStringlist (string name, float x, params string[] stringList) : base (name, x)
		{
			this.Strings = stringList;
			this.Strings_de = new string[0];
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public EVarStringlist () : base ()
		{
			// Empty lists are the defaults when the XML provides no strings.
			this.Strings = new string[0];
			this.Strings_de = new string[0];
		}

		/// <summary>
		/// Zeichenmethode.
		/// </summary>
		/// <param name="epa">Informationen, die für das Zeichnen notwendig sind.</param>
		public override void Paint (ElementPaintArgs epa)
		{
			string[] strings;
			// The German list is used only for the culture "de".
			if (Element.Culture == "de") {
				strings = this.Strings_de;
			} else {
				strings = this.Strings;
			}

			// Text, der ausgegeben wird.
			string value = this.Name;

			// Standardvariablenfont
			Font fontVar = new Font (this.FontVar, this.FontVarHeight);

			// Parameter holen.
			Parameter par = epa.ps [this.Name];
			if (par != null) {
				// DatenSet setzen, um aktuelle Daten des K-Centers zu bekommen.
				par.ds = epa.ds;

				// Only Byte and bool values are mapped to the list. For any other type, or with an
				// empty list, the variable name stays visible.
				if ((par.Value.GetType () == typeof(Byte) || par.Value.GetType () == typeof(bool)) && strings.Length > 0) {
					int num = Convert.ToInt32 (par.Value);
					// An out-of-range code shows the last entry. Values below zero show the first
					// entry.
					if (num >= strings.Length) {
						num = strings.Length - 1;
					}
					if (num < 0) {
						num = 0;
					}
					value = strings [num];
				}
			}

			// Text gemäß Parameter den Variablenfont zuordnen.
			SizeF sizeOfValue = epa.Graph.MeasureString (value, fontVar);

			// Wert ausgeben.
			RectangleF rctValue = new RectangleF (
			                      epa.X, epa.Y, 
			                      sizeOfValue.Width, sizeOfValue.Height);
			Brush brushVar = new SolidBrush (this.farbeVar);
			epa.Graph.DrawString (value, fontVar, 
			                      brushVar, 
			                      rctValue);

			this.Width = rctValue.Width;
			if (this.Height < rctValue.Height) {
				this.Height = rctValue.Height;
			}
			brushVar.Dispose ();
			fontVar.Dispose ();
		}
	}
	//---------------------------------------------------------------------
	public class EVarDefStringlist : EVarDef
	{
		/// <summary>
		/// Stringliste.
		/// </summary>
		public string[] Strings {
			get;
			set;
		}

		/// <summary>
		/// Stringliste, de.
		/// </summary>
		public string[] Strings_de {
			get;
			set;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="name">K-Parameter.</param>
		/// <param name="x">Position auf der x-Achse.</param>
		/// <param name="stringList">Stringliste.</param>
		public EVarDefStringlist (string name, float x, params string[] stringList) : base (name, x)
		{
			this.Strings = stringList;
			this.Strings_de = new string[0];
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public EVarDefStringlist () : base ()
		{
			this.Strings = new string[0];
			this.Strings_de = new string[0];
		}

		/// <summary>
		/// Zeichenmethode.
		/// </summary>
		/// <param name="epa">Informationen, die für das Zeichnen notwendig sind.</param>
		public override void Paint (ElementPaintArgs epa)
		{
			string[] strings;
			if (Element.Culture == "de") {
				strings = this.Strings_de;
			} else {
				strings = this.Strings;
			}

			// Text, der ausgegeben wird.
			string valueAct = this.Name;

			// Standardvariablenfont
			Font fontAct = new Font (this.FontVar, this.FontVarHeight);
			string valueDef = this.Name;

			// Defaultvariablenfont
			Font fontDef = new Font (this.FontDef, this.FontDefHeight);
			Brush brushDef = new SolidBrush (this.farbeDef);

			// Parameter holen.
			Parameter par = epa.ps [this.Name];
			if (par != null) {
				// DatenSet setzen, um aktuelle Daten des K-Centers zu bekommen.
				par.ds = epa.ds;

				// With an empty list both values keep the variable name.
				if ((par.Value.GetType () == typeof(Byte) || par.Value.GetType () == typeof(bool)) && strings.Length > 0) {
					// A bool converts to 0 or 1, so false and true select the first and second
					// entries.
					int num = Convert.ToInt32 (par.Value);
					if (num >= strings.Length) {
						num = strings.Length - 1;
					}
					if (num < 0) {
						num = 0;
					}
					valueAct = strings [num];
					// The default code is clamped the same way as the current code, so both index
					// the same list consistently.
					int numDef = Convert.ToInt32 (par.Default);
					if (numDef >= strings.Length) {
						numDef = strings.Length - 1;
					}
					if (numDef < 0) {
						numDef = 0;
					}
					valueDef = strings [numDef];
				}
			}
			// The comparison uses the looked-up texts. Two different codes that map to the same
			// entry are therefore not highlighted.
			if (valueAct != valueDef) {
				fontDef.Dispose ();
				brushDef.Dispose ();
				fontDef = new Font (this.FontNonDef, this.FontNonDefHeight);
				brushDef = new SolidBrush (this.farbeNonDef);
			}

			// Text gemäß Parameter den Variablenfont zuordnen.
			SizeF sizeOfValue = epa.Graph.MeasureString (valueAct, fontAct);

			// Wert ausgeben.
			RectangleF rctValue = new RectangleF (
			                      epa.X, epa.Y, 
			                      sizeOfValue.Width, sizeOfValue.Height);
			Brush brushVar = new SolidBrush (this.farbeVar);
			epa.Graph.DrawString (valueAct, fontAct, 
			                      brushVar, 
			                      rctValue);

			// Defaultwert in spitzen Klammer dahinter ausgeben.
			// Der Defaultwert soll leicht überlappend hinter dem aktuellen Wert stehen.
			valueDef = "<" + valueDef + ">";
			SizeF sizeOfValueDef = epa.Graph.MeasureString (valueDef, fontDef);
			RectangleF rctDefValue = new RectangleF (
			                         epa.X + sizeOfValue.Width - 5, epa.Y, 
			                         sizeOfValueDef.Width, sizeOfValueDef.Height);
			epa.Graph.DrawString (valueDef, fontDef, 
			                      brushDef, 
			                      rctDefValue);

			// Berechnung der Element-Breite und -Höhe für die gesamte Ausgabe.
			RectangleF rctHoehe = RectangleF.Union (rctValue, rctDefValue);
			this.Width = rctHoehe.Width;
			if (this.Height < rctHoehe.Height) {
				this.Height = rctHoehe.Height;
			}
			brushVar.Dispose ();
			brushDef.Dispose ();
			fontAct.Dispose ();
			fontDef.Dispose ();
		}
	}
	//---------------------------------------------------------------------------------------
	public class EErrWarn : Element
	{
		/// <summary>
		/// Farbe des Variablenwerts.
		/// </summary>
		protected Color farbeVar;

		/// <summary>
		/// Farbe des Variablenwerts als String.
		/// </summary>
		[XmlAttribute]
		public string FarbeVar {
			get {
				return farbeVar.ToArgb ().ToString ("X08");
			}
			set {
				farbeVar = Color.FromArgb (Convert.ToInt32 (value, 16));
			}
		}

		/// <summary>
		/// Variablenschrift.
		/// </summary>
		[XmlAttribute]
		public string FontVar {
			get;
			set;
		}

		/// <summary>
		/// Variablenschrifthöhe.
		/// </summary>
		[XmlAttribute]
		public float FontVarHeight {
			get;
			set;
		}

		/// <summary>
		/// Farbe, falls der Index nicht verwendet wird.
		/// </summary>
		protected Color farbeHidden;

		/// <summary>
		/// Farbe des Variablenwerts.
		/// </summary>
		[XmlAttribute]
		public string FarbeHidden {
			get {
				return farbeHidden.ToArgb ().ToString ("X08");
			}
			set {
				farbeHidden = Color.FromArgb (Convert.ToInt32 (value, 16));
			}
		}

		/// <summary>
		/// Schriftart, falls der Index nicht verwendet wird.
		/// </summary>
		[XmlAttribute]
		public string FontHidden {
			get;
			set;
		}

		/// <summary>
		/// Schrifthöhe eines Indexes, falls der Index nicht verwendet wird.
		/// </summary>
		[XmlAttribute]
		public float FontHiddenHeight {
			get;
			set;
		}

		/// <summary>
		/// Variablenname für den Fehler.
		/// </summary>
		[XmlAttribute]
		public string NameTop {
			get;
			set;
		}

		/// <summary>
		/// Variablenname für den Warnung.
		/// </summary>
		[XmlAttribute]
		public string NameBottom {
			get;
			set;
		}

		/// <summary>
		/// Variablenname für Fehler bzw Warnungen.
		/// </summary>
		[XmlAttribute]
		public string NameErrWarn {
			get;
			set;
		}

		/// <summary>
		/// Offset in Fehler-Warnung-Paare.
		/// </summary>
		[XmlAttribute]
		public int OffsetTop {
			get;
			set;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public EErrWarn () : base ()
		{
			this.farbeVar = Color.Blue;
			this.FontVar = "Arial";
			this.FontVarHeight = 12;
			// The hidden style is used for slots outside the live range of the ring buffer.
			this.farbeHidden = Color.LightGray;
			this.FontHidden = "Arial";
			this.FontHiddenHeight = 12;
		}
	}
	//--------------------------------------------------------------------------
	public class EErrWarnCount : EErrWarn
	{
		/// <summary>
		/// Konstruktor.
		/// </summary>
		public EErrWarnCount () : base ()
		{
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="top">Variablenname für Fehler.</param>
		/// <param name="bottom">Variablenname für Warnung.</param>
		/// <param name="errwarn">Variablenname für Fehler bzw Warnung.</param>
		/// <param name="x">Position auf der x-Achse.</param>
		/// <param name="offsetTop">Offset zwischen top und bottom.</param>
		public EErrWarnCount (string top, string bottom, string errwarn, float x, int offsetTop) : this ()
		{
			this.X = x;
			this.NameTop = top;
			this.NameBottom = bottom;
			this.NameErrWarn = errwarn;
			this.OffsetTop = offsetTop;
		}

		/// <summary>
		/// Zeichenmethode.
		/// </summary>
		/// <param name="epa">Informationen, die für das Zeichnen notwendig sind.</param>
		public override void Paint (ElementPaintArgs epa)
		{
			// Text, der ausgegeben wird.
			string value = this.NameErrWarn;
			Font fontVar = new Font (this.FontVar, this.FontVarHeight);
			Brush brushVar = new SolidBrush (this.farbeVar);

			// Parameter holen.
			Parameter parTop = epa.ps [this.NameTop];
			Parameter parBottom = epa.ps [this.NameBottom];
			Parameter parErrWarn = epa.ps [this.NameErrWarn];

			// All three parameters must exist. If any is missing, the NameErrWarn string is drawn
			// instead.
			if (parTop != null && parBottom != null && parErrWarn != null) {
				// DatenSet setzen, um aktuelle Daten des K-Centers zu bekommen.
				parTop.ds = parBottom.ds = parErrWarn.ds = epa.ds;

				object valTop = parTop.Value;
				object valBottom = parBottom.Value;
				object valErrWarn = parErrWarn.Value;

				// The pointers must be Byte values and the buffer a Byte array. For any other
				// types, the name text remains.
				if (valTop.GetType () == typeof(Byte)
				    && valBottom.GetType () == typeof(Byte)
				    && valErrWarn.GetType () == typeof(Byte[])) {

					int top = Convert.ToInt32 (valTop);
					int bottom = Convert.ToInt32 (valBottom);
					// The read and write pointers are single bytes that wrap at 256. If the bottom
					// pointer is ahead of the top pointer, the buffer has wrapped, so 256 is
					// subtracted to keep bottom below top. Example: top 3 and bottom 250 give
					// bottom -6, so the entries between them stay contiguous.
					if (bottom > top) {
						bottom -= 256;
					}
					byte[] arr = (byte[])valErrWarn;

					// OffsetTop counts entries back from the newest one. A slot at or below the
					// bottom pointer holds no current entry, so it is drawn with the hidden font
					// and colour but is still drawn.
					int idx = top - this.OffsetTop;
					if (idx <= bottom) {
						fontVar.Dispose ();
						brushVar.Dispose ();
						fontVar = new Font (this.FontHidden, this.FontHiddenHeight);
						brushVar = new SolidBrush (this.farbeHidden);
					}
					// Each entry is a two-byte pair, and this element shows the second byte of the
					// pair. A negative index wraps by 512, which is 256 pairs of 2 bytes. Example:
					// top 2 and OffsetTop 5 give idx -3, then -5, then 507.
					idx = idx * 2 + 1;
					if (idx < 0) {
						idx += 512;
					}

					if (arr.Length > top && arr.Length > bottom) {
						int val = Convert.ToInt32 (arr [idx]);
						value = val.ToString ();
					}
				}
			}

			// Text gemäß Parameter den Variablenfont zuordnen.
			SizeF sizeOfValue = epa.Graph.MeasureString (value, fontVar);

			// Wert ausgeben.
			RectangleF rctValue = new RectangleF (
			                      epa.X, epa.Y, 
			                      sizeOfValue.Width, sizeOfValue.Height);
			epa.Graph.DrawString (value, fontVar, brushVar, rctValue);

			this.Width = rctValue.Width;
			if (this.Height < rctValue.Height) {
				this.Height = rctValue.Height;
			}
			brushVar.Dispose ();
			fontVar.Dispose ();
		}
	}
	//--------------------------------------------------------------------------
	public class EErrWarnNumber : EErrWarn
	{
		/// <summary>
		/// Konstruktor.
		/// </summary>
		public EErrWarnNumber () : base ()
		{
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="top">Variablenname für Fehler.</param>
		/// <param name="bottom">Variablenname für Warnung.</param>
		/// <param name="errwarn">Variablenname für Fehler bzw Warnung.</param>
		/// <param name="x">Position auf der x-Achse.</param>
		/// <param name="offsetTop">Offset zwischen top und bottom.</param>
		public EErrWarnNumber (string top, string bottom, string errwarn, float x, int offsetTop) : this ()
		{
			this.X = x;
			this.NameTop = top;
			this.NameBottom = bottom;
			this.NameErrWarn = errwarn;
			this.OffsetTop = offsetTop;
		}

		/// <summary>
		/// Zeichenmethode.
		/// </summary>
		/// <param name="epa">Informationen, die für das Zeichnen notwendig sind.</param>
		public override void Paint (ElementPaintArgs epa)
		{
			// Text, der ausgegeben wird.
			string value = this.NameErrWarn;
			Font fontVar = new Font (this.FontVar, this.FontVarHeight);
			Brush brushVar = new SolidBrush (this.farbeVar);

			// Parameter holen.
			Parameter parTop = epa.ps [this.NameTop];
			Parameter parBottom = epa.ps [this.NameBottom];
			Parameter parErrWarn = epa.ps [this.NameErrWarn];

			if (parTop != null && parBottom != null && parErrWarn != null) {
				// DatenSet setzen, um aktuelle Daten des K-Centers zu bekommen.
				parTop.ds = parBottom.ds = parErrWarn.ds = epa.ds;

				object valTop = parTop.Value;
				object valBottom = parBottom.Value;
				object valErrWarn = parErrWarn.Value;

				if (valTop.GetType () == typeof(Byte)
				    && valBottom.GetType () == typeof(Byte)
				    && valErrWarn.GetType () == typeof(Byte[])) {

					int top = Convert.ToInt32 (valTop);
					int bottom = Convert.ToInt32 (valBottom);
					// Same pointer unwrapping as in EErrWarnCount. The byte pointers wrap at 256,
					// so a bottom pointer ahead of top is moved below it by subtracting 256.
					if (bottom > top) {
						bottom -= 256;
					}
					byte[] arr = (byte[])valErrWarn;

					// Slots at or below the bottom pointer are outside the live range and switch
					// to the hidden style.
					int idx = top - this.OffsetTop;
					if (idx <= bottom) {
						fontVar.Dispose ();
						brushVar.Dispose ();
						fontVar = new Font (this.FontHidden, this.FontHiddenHeight);
						brushVar = new SolidBrush (this.farbeHidden);
					}
					// This element shows the first byte of each two-byte pair. A negative index
					// wraps into the 512-byte buffer. Example: top 2 and OffsetTop 5 give idx -3,
					// then -6, then 506.
					idx *= 2;
					if (idx < 0) {
						idx += 512;
					}

					if (arr.Length > top && arr.Length > bottom) {
						int val = Convert.ToInt32 (arr [idx]);
						value = val.ToString ();
					}
				}
			}

			// Text gemäß Parameter den Variablenfont zuordnen.
			SizeF sizeOfValue = epa.Graph.MeasureString (value, fontVar);

			// Wert ausgeben.
			RectangleF rctValue = new RectangleF (
			                      epa.X, epa.Y, 
			                      sizeOfValue.Width, sizeOfValue.Height);
			epa.Graph.DrawString (value, fontVar, brushVar, rctValue);

			this.Width = rctValue.Width;
			if (this.Height < rctValue.Height) {
				this.Height = rctValue.Height;
			}
			brushVar.Dispose ();
			fontVar.Dispose ();
		}
	}
	//---------------------------------------------------------------------
	public class EErrWarnTextStringlist : EErrWarn
	{
		/// <summary>
		/// Stringliste.
		/// </summary>
		public string[] Strings {
			get;
			set;
		}

		/// <summary>
		/// Stringliste, de.
		/// </summary>
		public string[] Strings_de {
			get;
			set;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public EErrWarnTextStringlist () : base ()
		{
			// Empty lists are the defaults when the XML provides no strings.
			this.Strings = new string[0];
			this.Strings_de = new string[0];
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="top">Variablenname für Fehler.</param>
		/// <param name="bottom">Variablenname für Warnung.</param>
		/// <param name="errwarn">Variablenname für Fehler bzw Warnung.</param>
		/// <param name="x">Position auf der x-Achse.</param>
		/// <param name="offsetTop">Offset zwischen top und bottom.</param>
		/// <param name="stringlist">Stringliste.</param>
		public EErrWarnTextStringlist (string top, string bottom, string errwarn, float x, int offsetTop, params string[] stringlist) : this ()
		{
			this.X = x;
			this.NameTop = top;
			this.NameBottom = bottom;
			this.NameErrWarn = errwarn;
			this.OffsetTop = offsetTop;
			this.Strings = stringlist;
		}

		/// <summary>
		/// Zeichenmethode.
		/// </summary>
		/// <param name="epa">Informationen, die für das Zeichnen notwendig sind.</param>
		public override void Paint (ElementPaintArgs epa)
		{
			string[] strings;
			// The German list is used only for the culture "de".
			if (Element.Culture == "de") {
				strings = this.Strings_de;
			} else {
				strings = this.Strings;
			}

			// Text, der ausgegeben wird.
			string value = this.NameErrWarn;
			Font fontVar = new Font (this.FontVar, this.FontVarHeight);
			Brush brushVar = new SolidBrush (this.farbeVar);

			// Parameter holen.
			Parameter parTop = epa.ps [this.NameTop];
			Parameter parBottom = epa.ps [this.NameBottom];
			Parameter parErrWarn = epa.ps [this.NameErrWarn];

			if (parTop != null && parBottom != null && parErrWarn != null) {
				// DatenSet setzen, um aktuelle Daten des K-Centers zu bekommen.
				parTop.ds = parBottom.ds = parErrWarn.ds = epa.ds;

				object valTop = parTop.Value;
				object valBottom = parBottom.Value;
				object valErrWarn = parErrWarn.Value;

				if (valTop.GetType () == typeof(Byte)
				    && valBottom.GetType () == typeof(Byte)
				    && valErrWarn.GetType () == typeof(Byte[])) {

					int top = Convert.ToInt32 (valTop);
					int bottom = Convert.ToInt32 (valBottom);
					// Same wrap handling of the byte pointers as in the other error/warning
					// elements.
					if (bottom > top) {
						bottom -= 256;
					}
					byte[] arr = (byte[])valErrWarn;

					int idx = top - this.OffsetTop;
					if (idx <= bottom) {
						fontVar.Dispose ();
						brushVar.Dispose ();
						fontVar = new Font (this.FontHidden, this.FontHiddenHeight);
						brushVar = new SolidBrush (this.farbeHidden);
					}
					// The first byte of each pair is used as the index into the text list. A
					// negative index wraps by 512.
					idx *= 2;
					if (idx < 0) {
						idx += 512;
					}

					// With an empty list the variable name stays visible.
					if (arr.Length > top && arr.Length > bottom && strings.Length > 0) {
						int val = Convert.ToInt32 (arr [idx]);
						// Codes beyond the end of the list show the last entry, so the final
						// string can act as a catch-all text.
						if (val >= strings.Length) {
							val = strings.Length - 1;
						}
						if (val < 0) {
							val = 0;
						}
						value = strings [val];
					}
				}
			}

			// Text gemäß Parameter den Variablenfont zuordnen.
			SizeF sizeOfValue = epa.Graph.MeasureString (value, fontVar);

			// Wert ausgeben.
			RectangleF rctValue = new RectangleF (
			                      epa.X, epa.Y, 
			                      sizeOfValue.Width, sizeOfValue.Height);
			epa.Graph.DrawString (value, fontVar, brushVar, rctValue);

			this.Width = rctValue.Width;
			if (this.Height < rctValue.Height) {
				this.Height = rctValue.Height;
			}
			brushVar.Dispose ();
			fontVar.Dispose ();
		}
	}
	//---------------------------------------------------------------------------------------
	/// <summary>
	/// Argumente für die Zeichenmethode.
	/// </summary>
	public class ElementPaintArgs
	{
		/// <summary>
		/// x-Wert.
		/// </summary>
		/// <value>Wert.</value>
		public float X {
			get;
			set;
		}

		/// <summary>
		/// y-Wert.
		/// </summary>
		/// <value>Wert.</value>
		public float Y {
			get;
			set;
		}

		/// <summary>
		/// Höhe.
		/// </summary>
		/// <value>Wert.</value>
		public float Height {
			get;
			set;
		}

		/// <summary>
		/// Breite.
		/// </summary>
		/// <value>Wert.</value>
		public float Width {
			get;
			set;
		}

		/// <summary>
		/// Grafik.
		/// </summary>
		/// <value>Wert.</value>
		public Graphics Graph {
			get;
			set;
		}

		/// <summary>
		/// DatenSet.
		/// </summary>
		/// <value>Wert.</value>
		public DatenSet ds {
			get;
			set;
		}

		/// <summary>
		/// ParameterSet.
		/// </summary>
		/// <value>Wert.</value>
		public ParameterSet ps {
			get;
			set;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public ElementPaintArgs ()
		{
		}
	}
}
