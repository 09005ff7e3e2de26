namespace NordaVan.ADS
 {
  /// <typeparam name="TypPrvek">Generický datový typ prvku uloženého v uzlu.</typeparam>
  /// Třída zajišťující veškerou práci interně ve třídě obouměrně vázaného seznamu.
  class UzelSeznamu<TypPrvek>
   {
    /// Vlastnost hlídající a umožňující manipulaci s ukazatelem na následovníka tohoto uzlu.
    public UzelSeznamu<TypPrvek> Dalsi { get; internal set; } 
    /// Vlastnost hlídající a umožňující manipulaci s ukazatelem na předchůdce tohoto uzlu.
    public UzelSeznamu<TypPrvek> Predchozi { get; internal set; }
    /// Vlastnost hlídající a umožňující manipulaci s daným prvkem uzlu.
    public TypPrvek Prvek { get; internal set; }
    /// Konstruktor pro case kdy chceme vytvořit jen sám uzel bez dalších parametrů
    internal UzelSeznamu() {}
    /// Konstruktor pro inicializaci uzlu s prvkem.
    /// <param name="prvek">Defaultní nastavení prvku obsaženého v novém uzlu.</param>
    internal UzelSeznamu(TypPrvek prvek)
     {
      Prvek = prvek;
     }

   }
 }
