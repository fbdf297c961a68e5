/*
 * Rewrites stored city names from old spellings to new ones in the key-value store reached through
 * App.SharedPreference. One static method does the work in two passes. First it rewrites the value
 * under "city_selected" when that value equals one of the old spellings. Then, for each old
 * spelling that exists as a key, it deletes that key and creates a key named by the new spelling,
 * whose value is that same new spelling. Both passes use the same 118 old-to-new pairs in the same
 * order, and the only effects are writes to the shared store.
 */
using System;

namespace WelvaLio.Patch
{
    /// <summary>
    /// Static holder for Fix with no fields of its own, so all the state it reads or changes lives
    /// in App.SharedPreference and persists only as far as that store does.
    /// </summary>
    public static class Patch2_0_2
    {
        /// <summary>
        /// Runs the selected-city pass and then the per-city key pass, in that order, with no
        /// return value. After one run, no listed old spelling remains as the selected value or as
        /// a key. No new spelling in the list equals any old spelling in the list, so a second call
        /// finds nothing to match and changes nothing. Exceptions from the store are not caught
        /// here, so if a store call throws partway through, the renames already made stay in place
        /// and the later ones are not made.
        /// </summary>
        public static void Fix()
        {
            // The first pass runs only when the "city_selected" key is present. If it is absent,
            // control goes straight to the per-city key pass, and this method never creates a
            // "city_selected" entry.
            if (App.SharedPreference.HasKey("city_selected"))
            {
                // Each line calls Read again rather than using one cached value, so every line
                // compares against whatever the previous lines left in the store. A rename could
                // therefore feed a later rule, but with these pairs it never does. For example,
                // "Abbateggio Al Mare" becomes "Abbateggio", and "Abbateggio" appears nowhere
                // later as an old spelling. Create is called on a key already known to exist.
                // CompareTo is an instance call, so a null result from Read would throw
                // NullReferenceException.
                if (App.SharedPreference.Read("city_selected").CompareTo("Abbateggio Al Mare") == 0) App.SharedPreference.Create("city_selected", "Abbateggio");
                // String.CompareTo(string) does a culture-sensitive, case-sensitive comparison and
                // returns 0 only for equal text. Only an exact whole value matches: "Abetone Di
                // Pistoia" becomes "Abetone", while "abetone di pistoia" or a value with trailing
                // spaces falls through every line unchanged.
                if (App.SharedPreference.Read("city_selected").CompareTo("Abetone Di Pistoia") == 0) App.SharedPreference.Create("city_selected", "Abetone");
                // Some rules lengthen a name instead of shortening it: "Agliano" becomes "Agliano
                // Terme". The test is on the whole value, so a value already reading "Agliano
                // Terme" does not match "Agliano" and is left alone.
                if (App.SharedPreference.Read("city_selected").CompareTo("Agliano") == 0) App.SharedPreference.Create("city_selected", "Agliano Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Albisola Marina") == 0) App.SharedPreference.Create("city_selected", "Albissola Marina");
                // Spaces between the parts of the name become hyphens, giving "Antey-Saint-Andrè".
                // The accented final letter is the same in old and new, so only the separators
                // change.
                if (App.SharedPreference.Read("city_selected").CompareTo("Antey Saint Andrè") == 0) App.SharedPreference.Create("city_selected", "Antey-Saint-Andrè");
                // One of several rules that append the same phrase "sulla strada del vino" to a
                // short name. The others are Caldaro, Cortaccia and Termeno, plus Magrè, whose old
                // form "Magre All'Adige" is replaced rather than extended.
                if (App.SharedPreference.Read("city_selected").CompareTo("Appiano") == 0) App.SharedPreference.Create("city_selected", "Appiano sulla strada del vino");
                if (App.SharedPreference.Read("city_selected").CompareTo("Aquila Di Arroscia") == 0) App.SharedPreference.Create("city_selected", "Aquila d'Arroscia");
                // "Bastia" becomes "Bastia Umbra". No later line tests "Bastia Umbra", so the
                // longer value survives to the end of the pass.
                if (App.SharedPreference.Read("city_selected").CompareTo("Bastia") == 0) App.SharedPreference.Create("city_selected", "Bastia Umbra");
                if (App.SharedPreference.Read("city_selected").CompareTo("Bellizzi Irpino") == 0) App.SharedPreference.Create("city_selected", "Bellizzi");
                // Culture-sensitive comparison with default options treats accented and plain
                // letters as different. So only a plain "Belvi" matches here, and a value already
                // reading "Belvì" is left unchanged.
                if (App.SharedPreference.Read("city_selected").CompareTo("Belvi") == 0) App.SharedPreference.Create("city_selected", "Belvì");
                if (App.SharedPreference.Read("city_selected").CompareTo("Brissago Valtravaglia") == 0) App.SharedPreference.Create("city_selected", "Brissago-Valtravaglia");
                if (App.SharedPreference.Read("city_selected").CompareTo("Caderzone") == 0) App.SharedPreference.Create("city_selected", "Caderzone Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Calatafimi") == 0) App.SharedPreference.Create("city_selected", "Calatafimi-Segesta");
                if (App.SharedPreference.Read("city_selected").CompareTo("Caldaro") == 0) App.SharedPreference.Create("city_selected", "Caldaro sulla strada del vino");
                if (App.SharedPreference.Read("city_selected").CompareTo("Casale Cremasco") == 0) App.SharedPreference.Create("city_selected", "Casale Cremasco-Vidolasco");
                if (App.SharedPreference.Read("city_selected").CompareTo("Castelbello Ciardes") == 0) App.SharedPreference.Create("city_selected", "Castelbello-Ciardes");
                // The new value inserts an ASCII apostrophe inside the name ("Castell'Alfero").
                // The next two lines follow the same pattern for Castell'Arquato and
                // Castell'Azzara, and each tests its own old form.
                if (App.SharedPreference.Read("city_selected").CompareTo("Castellalfero") == 0) App.SharedPreference.Create("city_selected", "Castell'Alfero");
                if (App.SharedPreference.Read("city_selected").CompareTo("Castellarquato") == 0) App.SharedPreference.Create("city_selected", "Castell'Arquato");
                if (App.SharedPreference.Read("city_selected").CompareTo("Castellazzara") == 0) App.SharedPreference.Create("city_selected", "Castell'Azzara");
                if (App.SharedPreference.Read("city_selected").CompareTo("Castello Lavazzo") == 0) App.SharedPreference.Create("city_selected", "Castellavazzo");
                // The old form uses an accented capital "Nè" as a separate word. The new form uses
                // lowercase "ne" with a trailing apostrophe, and also changes "Castelnuovo" to
                // "Castelnovo".
                if (App.SharedPreference.Read("city_selected").CompareTo("Castelnuovo Nè Monti") == 0) App.SharedPreference.Create("city_selected", "Castelnovo ne' Monti");
                if (App.SharedPreference.Read("city_selected").CompareTo("Castrocaro Terra Del Sole") == 0) App.SharedPreference.Create("city_selected", "Castrocaro Terme e Terra del Sole");
                if (App.SharedPreference.Read("city_selected").CompareTo("Castronuovo Di Sicilia") == 0) App.SharedPreference.Create("city_selected", "Castronovo di Sicilia");
                // The old spelling has two spaces between the words and the new one has one. Only
                // a value with exactly that double space matches, so a single-spaced value is
                // already in the new form and is not touched.
                if (App.SharedPreference.Read("city_selected").CompareTo("Cefalà  Diana") == 0) App.SharedPreference.Create("city_selected", "Cefalà Diana");
                if (App.SharedPreference.Read("city_selected").CompareTo("Ceglie Messapico") == 0) App.SharedPreference.Create("city_selected", "Ceglie Messapica");
                if (App.SharedPreference.Read("city_selected").CompareTo("Cerreto Langhe") == 0) App.SharedPreference.Create("city_selected", "Cerretto Langhe");
                if (App.SharedPreference.Read("city_selected").CompareTo("Cerrina") == 0) App.SharedPreference.Create("city_selected", "Cerrina Monferrato");
                // "Challant" becomes "Challand", and the spaces become hyphens. The next line
                // applies the same two changes to the Saint Victor form, and the two rules are
                // tested separately.
                if (App.SharedPreference.Read("city_selected").CompareTo("Challant Saint Anselme") == 0) App.SharedPreference.Create("city_selected", "Challand-Saint-Anselme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Challant Saint Victor") == 0) App.SharedPreference.Create("city_selected", "Challand-Saint-Victor");
                // A suffix is dropped here: "Ciampino Roma" becomes "Ciampino". A stored plain
                // "Ciampino" is not listed as an old spelling anywhere, so it stays as it is.
                if (App.SharedPreference.Read("city_selected").CompareTo("Ciampino Roma") == 0) App.SharedPreference.Create("city_selected", "Ciampino");
                if (App.SharedPreference.Read("city_selected").CompareTo("Contursi") == 0) App.SharedPreference.Create("city_selected", "Contursi Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Cortaccia") == 0) App.SharedPreference.Create("city_selected", "Cortaccia sulla strada del vino");
                if (App.SharedPreference.Read("city_selected").CompareTo("Corte De'Cortesi Con Cignone") == 0) App.SharedPreference.Create("city_selected", "Corte de' Cortesi con Cignone");
                if (App.SharedPreference.Read("city_selected").CompareTo("Costa Di Serina") == 0) App.SharedPreference.Create("city_selected", "Costa Serina");
                if (App.SharedPreference.Read("city_selected").CompareTo("Donnaz") == 0) App.SharedPreference.Create("city_selected", "Donnas");
                // This pair runs the other way from "Belvi": the accented "Donorì" is the old form
                // and "Donori" without the accent is the new one.
                if (App.SharedPreference.Read("city_selected").CompareTo("Donorì") == 0) App.SharedPreference.Create("city_selected", "Donori");
                if (App.SharedPreference.Read("city_selected").CompareTo("Emarese") == 0) App.SharedPreference.Create("city_selected", "Emarèse");
                // The text from the space onward is removed, so "Farini D'Olmo" becomes "Farini".
                // A stored "Farini" matches no rule.
                if (App.SharedPreference.Read("city_selected").CompareTo("Farini D'Olmo") == 0) App.SharedPreference.Create("city_selected", "Farini");
                if (App.SharedPreference.Read("city_selected").CompareTo("Fenis") == 0) App.SharedPreference.Create("city_selected", "Fénis");
                // "Fiè" is replaced by "Fiè allo Sciliar". Because the match is on the whole
                // value, a stored "Fiè allo Sciliar" does not count as "Fiè" and is left alone.
                if (App.SharedPreference.Read("city_selected").CompareTo("Fiè") == 0) App.SharedPreference.Create("city_selected", "Fiè allo Sciliar");
                if (App.SharedPreference.Read("city_selected").CompareTo("Gallo") == 0) App.SharedPreference.Create("city_selected", "Gallo Matese");
                if (App.SharedPreference.Read("city_selected").CompareTo("Galtelli") == 0) App.SharedPreference.Create("city_selected", "Galtellì");
                if (App.SharedPreference.Read("city_selected").CompareTo("Galzignano") == 0) App.SharedPreference.Create("city_selected", "Galzignano Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Gambassi") == 0) App.SharedPreference.Create("city_selected", "Gambassi Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Garniga") == 0) App.SharedPreference.Create("city_selected", "Garniga Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Giardini") == 0) App.SharedPreference.Create("city_selected", "Giardini-Naxos");
                if (App.SharedPreference.Read("city_selected").CompareTo("Gornate Olona") == 0) App.SharedPreference.Create("city_selected", "Gornate-Olona");
                if (App.SharedPreference.Read("city_selected").CompareTo("Gravedona") == 0) App.SharedPreference.Create("city_selected", "Gravedona ed Uniti");
                if (App.SharedPreference.Read("city_selected").CompareTo("Gressoney La Trinitè") == 0) App.SharedPreference.Create("city_selected", "Gressoney-La-Trinitè");
                if (App.SharedPreference.Read("city_selected").CompareTo("Gressoney Saint Jean") == 0) App.SharedPreference.Create("city_selected", "Gressoney-Saint-Jean");
                if (App.SharedPreference.Read("city_selected").CompareTo("Greve") == 0) App.SharedPreference.Create("city_selected", "Greve in Chianti");
                if (App.SharedPreference.Read("city_selected").CompareTo("Grizzana") == 0) App.SharedPreference.Create("city_selected", "Grizzana Morandi");
                if (App.SharedPreference.Read("city_selected").CompareTo("Grumello Cremonese") == 0) App.SharedPreference.Create("city_selected", "Grumello Cremonese ed Uniti");
                if (App.SharedPreference.Read("city_selected").CompareTo("Ionadi") == 0) App.SharedPreference.Create("city_selected", "Jonadi");
                if (App.SharedPreference.Read("city_selected").CompareTo("Lonato") == 0) App.SharedPreference.Create("city_selected", "Lonato del Garda");
                if (App.SharedPreference.Read("city_selected").CompareTo("Magre All'Adige") == 0) App.SharedPreference.Create("city_selected", "Magrè sulla strada del vino");
                if (App.SharedPreference.Read("city_selected").CompareTo("Monguelfo") == 0) App.SharedPreference.Create("city_selected", "Monguelfo-Tesido");
                if (App.SharedPreference.Read("city_selected").CompareTo("Montalbano Ionico") == 0) App.SharedPreference.Create("city_selected", "Montalbano Jonico");
                // A one-word form is split into two words, giving "Monte Compatri". The next line
                // both splits "Montegrimano" and appends "Terme".
                if (App.SharedPreference.Read("city_selected").CompareTo("Montecompatri") == 0) App.SharedPreference.Create("city_selected", "Monte Compatri");
                if (App.SharedPreference.Read("city_selected").CompareTo("Montegrimano") == 0) App.SharedPreference.Create("city_selected", "Monte Grimano Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Montiglio") == 0) App.SharedPreference.Create("city_selected", "Montiglio Monferrato");
                // Two words are removed here, "Mosso Santa Maria" to "Mosso". The short form is
                // not an old spelling in any rule, so it stays.
                if (App.SharedPreference.Read("city_selected").CompareTo("Mosso Santa Maria") == 0) App.SharedPreference.Create("city_selected", "Mosso");
                if (App.SharedPreference.Read("city_selected").CompareTo("Naz Sciaves") == 0) App.SharedPreference.Create("city_selected", "Naz-Sciaves");
                if (App.SharedPreference.Read("city_selected").CompareTo("Nughedu Di San Nicolò") == 0) App.SharedPreference.Create("city_selected", "Nughedu San Nicolò");
                if (App.SharedPreference.Read("city_selected").CompareTo("Ollastra Simaxis") == 0) App.SharedPreference.Create("city_selected", "Ollastra");
                if (App.SharedPreference.Read("city_selected").CompareTo("Onani") == 0) App.SharedPreference.Create("city_selected", "Onanì");
                if (App.SharedPreference.Read("city_selected").CompareTo("Paganico") == 0) App.SharedPreference.Create("city_selected", "Paganico Sabino");
                if (App.SharedPreference.Read("city_selected").CompareTo("Pettorazza") == 0) App.SharedPreference.Create("city_selected", "Pettorazza Grimani");
                if (App.SharedPreference.Read("city_selected").CompareTo("Pino Lago Maggiore") == 0) App.SharedPreference.Create("city_selected", "Pino sulla Sponda del Lago Maggiore");
                if (App.SharedPreference.Read("city_selected").CompareTo("Pont Saint Martin") == 0) App.SharedPreference.Create("city_selected", "Pont-Saint-Martin");
                if (App.SharedPreference.Read("city_selected").CompareTo("Pozzaglia Sabino") == 0) App.SharedPreference.Create("city_selected", "Pozzaglia Sabina");
                if (App.SharedPreference.Read("city_selected").CompareTo("Prè Saint Didier") == 0) App.SharedPreference.Create("city_selected", "Prè-Saint-Didier");
                if (App.SharedPreference.Read("city_selected").CompareTo("Rasun Anterselva") == 0) App.SharedPreference.Create("city_selected", "Rasun-Anterselva");
                if (App.SharedPreference.Read("city_selected").CompareTo("Reana Del Roiale") == 0) App.SharedPreference.Create("city_selected", "Reana del Rojale");
                if (App.SharedPreference.Read("city_selected").CompareTo("Rhemes Notre Dame") == 0) App.SharedPreference.Create("city_selected", "Rhemes-Notre-Dame");
                if (App.SharedPreference.Read("city_selected").CompareTo("Rhemes Saint Georges") == 0) App.SharedPreference.Create("city_selected", "Rhemes-Saint-Georges");
                if (App.SharedPreference.Read("city_selected").CompareTo("Rivanazzano") == 0) App.SharedPreference.Create("city_selected", "Rivanazzano Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Rocca Dègiorgi") == 0) App.SharedPreference.Create("city_selected", "Rocca de' Giorgi");
                // This runs the other way from the hyphen rules above: "Rodengo-Saiano" loses its
                // hyphen and becomes "Rodengo Saiano".
                if (App.SharedPreference.Read("city_selected").CompareTo("Rodengo-Saiano") == 0) App.SharedPreference.Create("city_selected", "Rodengo Saiano");
                if (App.SharedPreference.Read("city_selected").CompareTo("Roncegno") == 0) App.SharedPreference.Create("city_selected", "Roncegno Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Ruffrè") == 0) App.SharedPreference.Create("city_selected", "Ruffrè-Mendola");
                if (App.SharedPreference.Read("city_selected").CompareTo("Saint Christophe") == 0) App.SharedPreference.Create("city_selected", "Saint-Christophe");
                if (App.SharedPreference.Read("city_selected").CompareTo("Saint Denis") == 0) App.SharedPreference.Create("city_selected", "Saint-Denis");
                if (App.SharedPreference.Read("city_selected").CompareTo("Saint Marcel") == 0) App.SharedPreference.Create("city_selected", "Saint-Marcel");
                if (App.SharedPreference.Read("city_selected").CompareTo("Saint Nicolas") == 0) App.SharedPreference.Create("city_selected", "Saint-Nicolas");
                if (App.SharedPreference.Read("city_selected").CompareTo("Saint Oyen") == 0) App.SharedPreference.Create("city_selected", "Saint-Oyen");
                if (App.SharedPreference.Read("city_selected").CompareTo("Saint Pierre") == 0) App.SharedPreference.Create("city_selected", "Saint-Pierre");
                if (App.SharedPreference.Read("city_selected").CompareTo("Saint Rhemy") == 0) App.SharedPreference.Create("city_selected", "Saint-Rhémy-en-Bosses");
                if (App.SharedPreference.Read("city_selected").CompareTo("Saint Vincent") == 0) App.SharedPreference.Create("city_selected", "Saint-Vincent");
                if (App.SharedPreference.Read("city_selected").CompareTo("San Demetrio Nè Vestini") == 0) App.SharedPreference.Create("city_selected", "San Demetrio ne' Vestini");
                if (App.SharedPreference.Read("city_selected").CompareTo("San Dorligo Della Valle") == 0) App.SharedPreference.Create("city_selected", "San Dorligo della Valle - Dolina");
                if (App.SharedPreference.Read("city_selected").CompareTo("San Giorgio Di Susa") == 0) App.SharedPreference.Create("city_selected", "San Giorio di Susa");
                if (App.SharedPreference.Read("city_selected").CompareTo("San Martino Sulla Maruccina") == 0) App.SharedPreference.Create("city_selected", "San Martino sulla Marrucina");
                if (App.SharedPreference.Read("city_selected").CompareTo("San Remo") == 0) App.SharedPreference.Create("city_selected", "Sanremo");
                if (App.SharedPreference.Read("city_selected").CompareTo("Sannazzaro Dè Burgondi") == 0) App.SharedPreference.Create("city_selected", "Sannazzaro de' Burgondi");
                if (App.SharedPreference.Read("city_selected").CompareTo("Sansiro") == 0) App.SharedPreference.Create("city_selected", "San Siro");
                if (App.SharedPreference.Read("city_selected").CompareTo("Santa Marcherita Di Staffora") == 0) App.SharedPreference.Create("city_selected", "Santa Margherita di Staffora");
                if (App.SharedPreference.Read("city_selected").CompareTo("Sant'Arcangelo Di Romagna") == 0) App.SharedPreference.Create("city_selected", "Santarcangelo di Romagna");
                // The first word changes from "Santo" to "San", and "Di" becomes lowercase "di".
                // Case matters in the comparison, so both differences must be present in the
                // stored value for the rule to fire.
                if (App.SharedPreference.Read("city_selected").CompareTo("Santo Stino Di Livenza") == 0) App.SharedPreference.Create("city_selected", "San Stino di Livenza");
                if (App.SharedPreference.Read("city_selected").CompareTo("Sant'Omobono Imagna") == 0) App.SharedPreference.Create("city_selected", "Sant'Omobono Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Sant'Orsola") == 0) App.SharedPreference.Create("city_selected", "Sant'Orsola Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Senale") == 0) App.SharedPreference.Create("city_selected", "Senale-San Felice");
                if (App.SharedPreference.Read("city_selected").CompareTo("Serra Dè Conti") == 0) App.SharedPreference.Create("city_selected", "Serra de' Conti");
                if (App.SharedPreference.Read("city_selected").CompareTo("Soddi") == 0) App.SharedPreference.Create("city_selected", "Soddì");
                if (App.SharedPreference.Read("city_selected").CompareTo("Staletti") == 0) App.SharedPreference.Create("city_selected", "Stalettì");
                if (App.SharedPreference.Read("city_selected").CompareTo("Telese") == 0) App.SharedPreference.Create("city_selected", "Telese Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Termeno") == 0) App.SharedPreference.Create("city_selected", "Termeno sulla strada del vino");
                if (App.SharedPreference.Read("city_selected").CompareTo("Torre Beretti") == 0) App.SharedPreference.Create("city_selected", "Torre Beretti e Castellaro");
                if (App.SharedPreference.Read("city_selected").CompareTo("Torre Dè Busi") == 0) App.SharedPreference.Create("city_selected", "Torre de' Busi");
                if (App.SharedPreference.Read("city_selected").CompareTo("Torre Dè Picenardi") == 0) App.SharedPreference.Create("city_selected", "Torre de' Picenardi");
                if (App.SharedPreference.Read("city_selected").CompareTo("Torre Dè Roveri") == 0) App.SharedPreference.Create("city_selected", "Torre de' Roveri");
                if (App.SharedPreference.Read("city_selected").CompareTo("Travedona Monate") == 0) App.SharedPreference.Create("city_selected", "Travedona-Monate");
                if (App.SharedPreference.Read("city_selected").CompareTo("Trodena") == 0) App.SharedPreference.Create("city_selected", "Trodena nel parco naturale");
                if (App.SharedPreference.Read("city_selected").CompareTo("Vallio") == 0) App.SharedPreference.Create("city_selected", "Vallio Terme");
                if (App.SharedPreference.Read("city_selected").CompareTo("Varano Dè Melegari") == 0) App.SharedPreference.Create("city_selected", "Varano de' Melegari");
                if (App.SharedPreference.Read("city_selected").CompareTo("Venaria") == 0) App.SharedPreference.Create("city_selected", "Venaria Reale");
                if (App.SharedPreference.Read("city_selected").CompareTo("Verres") == 0) App.SharedPreference.Create("city_selected", "Verrès");
                // This is the last rule of the first pass. After it, the selected value holds a
                // new spelling if it matched one of the 118 old ones, or its original value if it
                // matched none.
                if (App.SharedPreference.Read("city_selected").CompareTo("Vo") == 0) App.SharedPreference.Create("city_selected", "Vo'");
            }

            // Second pass, in which the keys themselves are city names. Each block runs only when
            // its old key exists. It deletes that key and then creates the new one, with the new
            // name as its value. Whatever value the old key held is never read, so it is not
            // carried over. This pass does not consult "city_selected", so old keys are migrated
            // whether or not their city is the selected one.
            if (App.SharedPreference.HasKey("Abbateggio Al Mare"))
            {
                App.SharedPreference.Delete("Abbateggio Al Mare");
                App.SharedPreference.Create("Abbateggio", "Abbateggio");
            }
            // In every pair the old and new keys differ, so the delete never removes the key about
            // to be created. No HasKey check is made on the new key, so Create is called even when
            // a key with that name already exists.
            if (App.SharedPreference.HasKey("Abetone Di Pistoia"))
            {
                App.SharedPreference.Delete("Abetone Di Pistoia");
                App.SharedPreference.Create("Abetone", "Abetone");
            }
            // The blocks are separate if statements, not an else-if chain, so every old key
            // present is migrated in one call. If both "Agliano" and "Bastia" are stored, both are
            // deleted and both "Agliano Terme" and "Bastia Umbra" are created.
            if (App.SharedPreference.HasKey("Agliano"))
            {
                App.SharedPreference.Delete("Agliano");
                App.SharedPreference.Create("Agliano Terme", "Agliano Terme");
            }
            if (App.SharedPreference.HasKey("Albisola Marina"))
            {
                App.SharedPreference.Delete("Albisola Marina");
                App.SharedPreference.Create("Albissola Marina", "Albissola Marina");
            }
            if (App.SharedPreference.HasKey("Antey Saint Andrè"))
            {
                App.SharedPreference.Delete("Antey Saint Andrè");
                App.SharedPreference.Create("Antey-Saint-Andrè", "Antey-Saint-Andrè");
            }
            if (App.SharedPreference.HasKey("Appiano"))
            {
                App.SharedPreference.Delete("Appiano");
                App.SharedPreference.Create("Appiano sulla strada del vino", "Appiano sulla strada del vino");
            }
            if (App.SharedPreference.HasKey("Aquila Di Arroscia"))
            {
                App.SharedPreference.Delete("Aquila Di Arroscia");
                App.SharedPreference.Create("Aquila d'Arroscia", "Aquila d'Arroscia");
            }
            // "Bastia" is tested as an exact key name. A key already named "Bastia Umbra" is a
            // different key, so it is neither deleted nor rewritten by this block, and Create then
            // writes its value as the name.
            if (App.SharedPreference.HasKey("Bastia"))
            {
                App.SharedPreference.Delete("Bastia");
                App.SharedPreference.Create("Bastia Umbra", "Bastia Umbra");
            }
            if (App.SharedPreference.HasKey("Bellizzi Irpino"))
            {
                App.SharedPreference.Delete("Bellizzi Irpino");
                App.SharedPreference.Create("Bellizzi", "Bellizzi");
            }
            // The old and new keys differ only by the accent on the last letter. The new key and
            // its value both use the accented literal, matching what the first pass writes to
            // "city_selected".
            if (App.SharedPreference.HasKey("Belvi"))
            {
                App.SharedPreference.Delete("Belvi");
                App.SharedPreference.Create("Belvì", "Belvì");
            }
            if (App.SharedPreference.HasKey("Brissago Valtravaglia"))
            {
                App.SharedPreference.Delete("Brissago Valtravaglia");
                App.SharedPreference.Create("Brissago-Valtravaglia", "Brissago-Valtravaglia");
            }
            if (App.SharedPreference.HasKey("Caderzone"))
            {
                App.SharedPreference.Delete("Caderzone");
                App.SharedPreference.Create("Caderzone Terme", "Caderzone Terme");
            }
            if (App.SharedPreference.HasKey("Calatafimi"))
            {
                App.SharedPreference.Delete("Calatafimi");
                App.SharedPreference.Create("Calatafimi-Segesta", "Calatafimi-Segesta");
            }
            if (App.SharedPreference.HasKey("Caldaro"))
            {
                App.SharedPreference.Delete("Caldaro");
                App.SharedPreference.Create("Caldaro sulla strada del vino", "Caldaro sulla strada del vino");
            }
            if (App.SharedPreference.HasKey("Casale Cremasco"))
            {
                App.SharedPreference.Delete("Casale Cremasco");
                App.SharedPreference.Create("Casale Cremasco-Vidolasco", "Casale Cremasco-Vidolasco");
            }
            if (App.SharedPreference.HasKey("Castelbello Ciardes"))
            {
                App.SharedPreference.Delete("Castelbello Ciardes");
                App.SharedPreference.Create("Castelbello-Ciardes", "Castelbello-Ciardes");
            }
            if (App.SharedPreference.HasKey("Castellalfero"))
            {
                App.SharedPreference.Delete("Castellalfero");
                App.SharedPreference.Create("Castell'Alfero", "Castell'Alfero");
            }
            if (App.SharedPreference.HasKey("Castellarquato"))
            {
                App.SharedPreference.Delete("Castellarquato");
                App.SharedPreference.Create("Castell'Arquato", "Castell'Arquato");
            }
            if (App.SharedPreference.HasKey("Castellazzara"))
            {
                App.SharedPreference.Delete("Castellazzara");
                App.SharedPreference.Create("Castell'Azzara", "Castell'Azzara");
            }
            if (App.SharedPreference.HasKey("Castello Lavazzo"))
            {
                App.SharedPreference.Delete("Castello Lavazzo");
                App.SharedPreference.Create("Castellavazzo", "Castellavazzo");
            }
            if (App.SharedPreference.HasKey("Castelnuovo Nè Monti"))
            {
                App.SharedPreference.Delete("Castelnuovo Nè Monti");
                App.SharedPreference.Create("Castelnovo ne' Monti", "Castelnovo ne' Monti");
            }
            if (App.SharedPreference.HasKey("Castrocaro Terra Del Sole"))
            {
                App.SharedPreference.Delete("Castrocaro Terra Del Sole");
                App.SharedPreference.Create("Castrocaro Terme e Terra del Sole", "Castrocaro Terme e Terra del Sole");
            }
            if (App.SharedPreference.HasKey("Castronuovo Di Sicilia"))
            {
                App.SharedPreference.Delete("Castronuovo Di Sicilia");
                App.SharedPreference.Create("Castronovo di Sicilia", "Castronovo di Sicilia");
            }
            // The key being removed contains a double space; the key created has a single space.
            // Only the double-spaced key is deleted, so a single-spaced key that already exists is
            // left in place apart from the Create call.
            if (App.SharedPreference.HasKey("Cefalà  Diana"))
            {
                App.SharedPreference.Delete("Cefalà  Diana");
                App.SharedPreference.Create("Cefalà Diana", "Cefalà Diana");
            }
            if (App.SharedPreference.HasKey("Ceglie Messapico"))
            {
                App.SharedPreference.Delete("Ceglie Messapico");
                App.SharedPreference.Create("Ceglie Messapica", "Ceglie Messapica");
            }
            if (App.SharedPreference.HasKey("Cerreto Langhe"))
            {
                App.SharedPreference.Delete("Cerreto Langhe");
                App.SharedPreference.Create("Cerretto Langhe", "Cerretto Langhe");
            }
            if (App.SharedPreference.HasKey("Cerrina"))
            {
                App.SharedPreference.Delete("Cerrina");
                App.SharedPreference.Create("Cerrina Monferrato", "Cerrina Monferrato");
            }
            if (App.SharedPreference.HasKey("Challant Saint Anselme"))
            {
                App.SharedPreference.Delete("Challant Saint Anselme");
                App.SharedPreference.Create("Challand-Saint-Anselme", "Challand-Saint-Anselme");
            }
            if (App.SharedPreference.HasKey("Challant Saint Victor"))
            {
                App.SharedPreference.Delete("Challant Saint Victor");
                App.SharedPreference.Create("Challand-Saint-Victor", "Challand-Saint-Victor");
            }
            if (App.SharedPreference.HasKey("Ciampino Roma"))
            {
                App.SharedPreference.Delete("Ciampino Roma");
                App.SharedPreference.Create("Ciampino", "Ciampino");
            }
            if (App.SharedPreference.HasKey("Contursi"))
            {
                App.SharedPreference.Delete("Contursi");
                App.SharedPreference.Create("Contursi Terme", "Contursi Terme");
            }
            if (App.SharedPreference.HasKey("Cortaccia"))
            {
                App.SharedPreference.Delete("Cortaccia");
                App.SharedPreference.Create("Cortaccia sulla strada del vino", "Cortaccia sulla strada del vino");
            }
            if (App.SharedPreference.HasKey("Corte De'Cortesi Con Cignone"))
            {
                App.SharedPreference.Delete("Corte De'Cortesi Con Cignone");
                App.SharedPreference.Create("Corte de' Cortesi con Cignone", "Corte de' Cortesi con Cignone");
            }
            if (App.SharedPreference.HasKey("Costa Di Serina"))
            {
                App.SharedPreference.Delete("Costa Di Serina");
                App.SharedPreference.Create("Costa Serina", "Costa Serina");
            }
            if (App.SharedPreference.HasKey("Donnaz"))
            {
                App.SharedPreference.Delete("Donnaz");
                App.SharedPreference.Create("Donnas", "Donnas");
            }
            // As in the first pass, this pair removes an accent instead of adding one: "Donorì" is
            // deleted and "Donori" created.
            if (App.SharedPreference.HasKey("Donorì"))
            {
                App.SharedPreference.Delete("Donorì");
                App.SharedPreference.Create("Donori", "Donori");
            }
            if (App.SharedPreference.HasKey("Emarese"))
            {
                App.SharedPreference.Delete("Emarese");
                App.SharedPreference.Create("Emarèse", "Emarèse");
            }
            if (App.SharedPreference.HasKey("Farini D'Olmo"))
            {
                App.SharedPreference.Delete("Farini D'Olmo");
                App.SharedPreference.Create("Farini", "Farini");
            }
            if (App.SharedPreference.HasKey("Fenis"))
            {
                App.SharedPreference.Delete("Fenis");
                App.SharedPreference.Create("Fénis", "Fénis");
            }
            // Deleting "Fiè" does not touch a key named "Fiè allo Sciliar". Create still runs for
            // it, leaving its value as the full name.
            if (App.SharedPreference.HasKey("Fiè"))
            {
                App.SharedPreference.Delete("Fiè");
                App.SharedPreference.Create("Fiè allo Sciliar", "Fiè allo Sciliar");
            }
            if (App.SharedPreference.HasKey("Gallo"))
            {
                App.SharedPreference.Delete("Gallo");
                App.SharedPreference.Create("Gallo Matese", "Gallo Matese");
            }
            if (App.SharedPreference.HasKey("Galtelli"))
            {
                App.SharedPreference.Delete("Galtelli");
                App.SharedPreference.Create("Galtellì", "Galtellì");
            }
            if (App.SharedPreference.HasKey("Galzignano"))
            {
                App.SharedPreference.Delete("Galzignano");
                App.SharedPreference.Create("Galzignano Terme", "Galzignano Terme");
            }
            if (App.SharedPreference.HasKey("Gambassi"))
            {
                App.SharedPreference.Delete("Gambassi");
                App.SharedPreference.Create("Gambassi Terme", "Gambassi Terme");
            }
            if (App.SharedPreference.HasKey("Garniga"))
            {
                App.SharedPreference.Delete("Garniga");
                App.SharedPreference.Create("Garniga Terme", "Garniga Terme");
            }
            if (App.SharedPreference.HasKey("Giardini"))
            {
                App.SharedPreference.Delete("Giardini");
                App.SharedPreference.Create("Giardini-Naxos", "Giardini-Naxos");
            }
            if (App.SharedPreference.HasKey("Gornate Olona"))
            {
                App.SharedPreference.Delete("Gornate Olona");
                App.SharedPreference.Create("Gornate-Olona", "Gornate-Olona");
            }
            // "Gravedona" is replaced by "Gravedona ed Uniti". The same "ed Uniti" suffix is
            // appended to "Grumello Cremonese" a few blocks below.
            if (App.SharedPreference.HasKey("Gravedona"))
            {
                App.SharedPreference.Delete("Gravedona");
                App.SharedPreference.Create("Gravedona ed Uniti", "Gravedona ed Uniti");
            }
            if (App.SharedPreference.HasKey("Gressoney La Trinitè"))
            {
                App.SharedPreference.Delete("Gressoney La Trinitè");
                App.SharedPreference.Create("Gressoney-La-Trinitè", "Gressoney-La-Trinitè");
            }
            if (App.SharedPreference.HasKey("Gressoney Saint Jean"))
            {
                App.SharedPreference.Delete("Gressoney Saint Jean");
                App.SharedPreference.Create("Gressoney-Saint-Jean", "Gressoney-Saint-Jean");
            }
            if (App.SharedPreference.HasKey("Greve"))
            {
                App.SharedPreference.Delete("Greve");
                App.SharedPreference.Create("Greve in Chianti", "Greve in Chianti");
            }
            if (App.SharedPreference.HasKey("Grizzana"))
            {
                App.SharedPreference.Delete("Grizzana");
                App.SharedPreference.Create("Grizzana Morandi", "Grizzana Morandi");
            }
            if (App.SharedPreference.HasKey("Grumello Cremonese"))
            {
                App.SharedPreference.Delete("Grumello Cremonese");
                App.SharedPreference.Create("Grumello Cremonese ed Uniti", "Grumello Cremonese ed Uniti");
            }
            // The key changes only in its first letter, from "Ionadi" to "Jonadi". The old key is
            // gone afterwards, so any lookup by the old spelling finds nothing.
            if (App.SharedPreference.HasKey("Ionadi"))
            {
                App.SharedPreference.Delete("Ionadi");
                App.SharedPreference.Create("Jonadi", "Jonadi");
            }
            if (App.SharedPreference.HasKey("Lonato"))
            {
                App.SharedPreference.Delete("Lonato");
                App.SharedPreference.Create("Lonato del Garda", "Lonato del Garda");
            }
            if (App.SharedPreference.HasKey("Magre All'Adige"))
            {
                App.SharedPreference.Delete("Magre All'Adige");
                App.SharedPreference.Create("Magrè sulla strada del vino", "Magrè sulla strada del vino");
            }
            if (App.SharedPreference.HasKey("Monguelfo"))
            {
                App.SharedPreference.Delete("Monguelfo");
                App.SharedPreference.Create("Monguelfo-Tesido", "Monguelfo-Tesido");
            }
            if (App.SharedPreference.HasKey("Montalbano Ionico"))
            {
                App.SharedPreference.Delete("Montalbano Ionico");
                App.SharedPreference.Create("Montalbano Jonico", "Montalbano Jonico");
            }
            if (App.SharedPreference.HasKey("Montecompatri"))
            {
                App.SharedPreference.Delete("Montecompatri");
                App.SharedPreference.Create("Monte Compatri", "Monte Compatri");
            }
            if (App.SharedPreference.HasKey("Montegrimano"))
            {
                App.SharedPreference.Delete("Montegrimano");
                App.SharedPreference.Create("Monte Grimano Terme", "Monte Grimano Terme");
            }
            if (App.SharedPreference.HasKey("Montiglio"))
            {
                App.SharedPreference.Delete("Montiglio");
                App.SharedPreference.Create("Montiglio Monferrato", "Montiglio Monferrato");
            }
            // The replacement key "Mosso" is shorter than the deleted "Mosso Santa Maria". No
            // block deletes a key named "Mosso", so a later block cannot undo this one.
            if (App.SharedPreference.HasKey("Mosso Santa Maria"))
            {
                App.SharedPreference.Delete("Mosso Santa Maria");
                App.SharedPreference.Create("Mosso", "Mosso");
            }
            if (App.SharedPreference.HasKey("Naz Sciaves"))
            {
                App.SharedPreference.Delete("Naz Sciaves");
                App.SharedPreference.Create("Naz-Sciaves", "Naz-Sciaves");
            }
            if (App.SharedPreference.HasKey("Nughedu Di San Nicolò"))
            {
                App.SharedPreference.Delete("Nughedu Di San Nicolò");
                App.SharedPreference.Create("Nughedu San Nicolò", "Nughedu San Nicolò");
            }
            // A shortening like Mosso: "Ollastra Simaxis" is deleted and "Ollastra" created, with
            // the value set to the short name.
            if (App.SharedPreference.HasKey("Ollastra Simaxis"))
            {
                App.SharedPreference.Delete("Ollastra Simaxis");
                App.SharedPreference.Create("Ollastra", "Ollastra");
            }
            if (App.SharedPreference.HasKey("Onani"))
            {
                App.SharedPreference.Delete("Onani");
                App.SharedPreference.Create("Onanì", "Onanì");
            }
            if (App.SharedPreference.HasKey("Paganico"))
            {
                App.SharedPreference.Delete("Paganico");
                App.SharedPreference.Create("Paganico Sabino", "Paganico Sabino");
            }
            if (App.SharedPreference.HasKey("Pettorazza"))
            {
                App.SharedPreference.Delete("Pettorazza");
                App.SharedPreference.Create("Pettorazza Grimani", "Pettorazza Grimani");
            }
            if (App.SharedPreference.HasKey("Pino Lago Maggiore"))
            {
                App.SharedPreference.Delete("Pino Lago Maggiore");
                App.SharedPreference.Create("Pino sulla Sponda del Lago Maggiore", "Pino sulla Sponda del Lago Maggiore");
            }
            if (App.SharedPreference.HasKey("Pont Saint Martin"))
            {
                App.SharedPreference.Delete("Pont Saint Martin");
                App.SharedPreference.Create("Pont-Saint-Martin", "Pont-Saint-Martin");
            }
            if (App.SharedPreference.HasKey("Pozzaglia Sabino"))
            {
                App.SharedPreference.Delete("Pozzaglia Sabino");
                App.SharedPreference.Create("Pozzaglia Sabina", "Pozzaglia Sabina");
            }
            if (App.SharedPreference.HasKey("Prè Saint Didier"))
            {
                App.SharedPreference.Delete("Prè Saint Didier");
                App.SharedPreference.Create("Prè-Saint-Didier", "Prè-Saint-Didier");
            }
            if (App.SharedPreference.HasKey("Rasun Anterselva"))
            {
                App.SharedPreference.Delete("Rasun Anterselva");
                App.SharedPreference.Create("Rasun-Anterselva", "Rasun-Anterselva");
            }
            if (App.SharedPreference.HasKey("Reana Del Roiale"))
            {
                App.SharedPreference.Delete("Reana Del Roiale");
                App.SharedPreference.Create("Reana del Rojale", "Reana del Rojale");
            }
            if (App.SharedPreference.HasKey("Rhemes Notre Dame"))
            {
                App.SharedPreference.Delete("Rhemes Notre Dame");
                App.SharedPreference.Create("Rhemes-Notre-Dame", "Rhemes-Notre-Dame");
            }
            if (App.SharedPreference.HasKey("Rhemes Saint Georges"))
            {
                App.SharedPreference.Delete("Rhemes Saint Georges");
                App.SharedPreference.Create("Rhemes-Saint-Georges", "Rhemes-Saint-Georges");
            }
            if (App.SharedPreference.HasKey("Rivanazzano"))
            {
                App.SharedPreference.Delete("Rivanazzano");
                App.SharedPreference.Create("Rivanazzano Terme", "Rivanazzano Terme");
            }
            // The old key has no space between "Dè" and the next word, while the new key "Rocca
            // de' Giorgi" splits them and uses an apostrophe. Only the exact unspaced old key is
            // found.
            if (App.SharedPreference.HasKey("Rocca Dègiorgi"))
            {
                App.SharedPreference.Delete("Rocca Dègiorgi");
                App.SharedPreference.Create("Rocca de' Giorgi", "Rocca de' Giorgi");
            }
            // This block goes the other way from the hyphen blocks: the hyphenated
            // "Rodengo-Saiano" key is deleted and the spaced "Rodengo Saiano" key created.
            if (App.SharedPreference.HasKey("Rodengo-Saiano"))
            {
                App.SharedPreference.Delete("Rodengo-Saiano");
                App.SharedPreference.Create("Rodengo Saiano", "Rodengo Saiano");
            }
            if (App.SharedPreference.HasKey("Roncegno"))
            {
                App.SharedPreference.Delete("Roncegno");
                App.SharedPreference.Create("Roncegno Terme", "Roncegno Terme");
            }
            if (App.SharedPreference.HasKey("Ruffrè"))
            {
                App.SharedPreference.Delete("Ruffrè");
                App.SharedPreference.Create("Ruffrè-Mendola", "Ruffrè-Mendola");
            }
            if (App.SharedPreference.HasKey("Saint Christophe"))
            {
                App.SharedPreference.Delete("Saint Christophe");
                App.SharedPreference.Create("Saint-Christophe", "Saint-Christophe");
            }
            if (App.SharedPreference.HasKey("Saint Denis"))
            {
                App.SharedPreference.Delete("Saint Denis");
                App.SharedPreference.Create("Saint-Denis", "Saint-Denis");
            }
            if (App.SharedPreference.HasKey("Saint Marcel"))
            {
                App.SharedPreference.Delete("Saint Marcel");
                App.SharedPreference.Create("Saint-Marcel", "Saint-Marcel");
            }
            if (App.SharedPreference.HasKey("Saint Nicolas"))
            {
                App.SharedPreference.Delete("Saint Nicolas");
                App.SharedPreference.Create("Saint-Nicolas", "Saint-Nicolas");
            }
            if (App.SharedPreference.HasKey("Saint Oyen"))
            {
                App.SharedPreference.Delete("Saint Oyen");
                App.SharedPreference.Create("Saint-Oyen", "Saint-Oyen");
            }
            if (App.SharedPreference.HasKey("Saint Pierre"))
            {
                App.SharedPreference.Delete("Saint Pierre");
                App.SharedPreference.Create("Saint-Pierre", "Saint-Pierre");
            }
            // The new key adds an accent, hyphens and a suffix at once, so "Saint Rhemy" becomes
            // "Saint-Rhémy-en-Bosses". The neighbouring "Saint" blocks only change spaces to
            // hyphens.
            if (App.SharedPreference.HasKey("Saint Rhemy"))
            {
                App.SharedPreference.Delete("Saint Rhemy");
                App.SharedPreference.Create("Saint-Rhémy-en-Bosses", "Saint-Rhémy-en-Bosses");
            }
            if (App.SharedPreference.HasKey("Saint Vincent"))
            {
                App.SharedPreference.Delete("Saint Vincent");
                App.SharedPreference.Create("Saint-Vincent", "Saint-Vincent");
            }
            if (App.SharedPreference.HasKey("San Demetrio Nè Vestini"))
            {
                App.SharedPreference.Delete("San Demetrio Nè Vestini");
                App.SharedPreference.Create("San Demetrio ne' Vestini", "San Demetrio ne' Vestini");
            }
            if (App.SharedPreference.HasKey("San Dorligo Della Valle"))
            {
                App.SharedPreference.Delete("San Dorligo Della Valle");
                App.SharedPreference.Create("San Dorligo della Valle - Dolina", "San Dorligo della Valle - Dolina");
            }
            if (App.SharedPreference.HasKey("San Giorgio Di Susa"))
            {
                App.SharedPreference.Delete("San Giorgio Di Susa");
                App.SharedPreference.Create("San Giorio di Susa", "San Giorio di Susa");
            }
            if (App.SharedPreference.HasKey("San Martino Sulla Maruccina"))
            {
                App.SharedPreference.Delete("San Martino Sulla Maruccina");
                App.SharedPreference.Create("San Martino sulla Marrucina", "San Martino sulla Marrucina");
            }
            // "San Remo" is deleted and "Sanremo" created. The block for "Sansiro" below does the
            // opposite kind of change, splitting one word into "San Siro".
            if (App.SharedPreference.HasKey("San Remo"))
            {
                App.SharedPreference.Delete("San Remo");
                App.SharedPreference.Create("Sanremo", "Sanremo");
            }
            if (App.SharedPreference.HasKey("Sannazzaro Dè Burgondi"))
            {
                App.SharedPreference.Delete("Sannazzaro Dè Burgondi");
                App.SharedPreference.Create("Sannazzaro de' Burgondi", "Sannazzaro de' Burgondi");
            }
            if (App.SharedPreference.HasKey("Sansiro"))
            {
                App.SharedPreference.Delete("Sansiro");
                App.SharedPreference.Create("San Siro", "San Siro");
            }
            // Two letters are corrected in one word and "Di" is lowercased, giving "Santa
            // Margherita di Staffora". A key that differs from the old form only in case is not
            // found by this HasKey call unless the store ignores case.
            if (App.SharedPreference.HasKey("Santa Marcherita Di Staffora"))
            {
                App.SharedPreference.Delete("Santa Marcherita Di Staffora");
                App.SharedPreference.Create("Santa Margherita di Staffora", "Santa Margherita di Staffora");
            }
            if (App.SharedPreference.HasKey("Sant'Arcangelo Di Romagna"))
            {
                App.SharedPreference.Delete("Sant'Arcangelo Di Romagna");
                App.SharedPreference.Create("Santarcangelo di Romagna", "Santarcangelo di Romagna");
            }
            if (App.SharedPreference.HasKey("Santo Stino Di Livenza"))
            {
                App.SharedPreference.Delete("Santo Stino Di Livenza");
                App.SharedPreference.Create("San Stino di Livenza", "San Stino di Livenza");
            }
            if (App.SharedPreference.HasKey("Sant'Omobono Imagna"))
            {
                App.SharedPreference.Delete("Sant'Omobono Imagna");
                App.SharedPreference.Create("Sant'Omobono Terme", "Sant'Omobono Terme");
            }
            if (App.SharedPreference.HasKey("Sant'Orsola"))
            {
                App.SharedPreference.Delete("Sant'Orsola");
                App.SharedPreference.Create("Sant'Orsola Terme", "Sant'Orsola Terme");
            }
            // "Senale" is replaced by "Senale-San Felice", which keeps the old name as a prefix.
            // The old key is still removed, so the two names do not both remain.
            if (App.SharedPreference.HasKey("Senale"))
            {
                App.SharedPreference.Delete("Senale");
                App.SharedPreference.Create("Senale-San Felice", "Senale-San Felice");
            }
            if (App.SharedPreference.HasKey("Serra Dè Conti"))
            {
                App.SharedPreference.Delete("Serra Dè Conti");
                App.SharedPreference.Create("Serra de' Conti", "Serra de' Conti");
            }
            if (App.SharedPreference.HasKey("Soddi"))
            {
                App.SharedPreference.Delete("Soddi");
                App.SharedPreference.Create("Soddì", "Soddì");
            }
            if (App.SharedPreference.HasKey("Staletti"))
            {
                App.SharedPreference.Delete("Staletti");
                App.SharedPreference.Create("Stalettì", "Stalettì");
            }
            if (App.SharedPreference.HasKey("Telese"))
            {
                App.SharedPreference.Delete("Telese");
                App.SharedPreference.Create("Telese Terme", "Telese Terme");
            }
            if (App.SharedPreference.HasKey("Termeno"))
            {
                App.SharedPreference.Delete("Termeno");
                App.SharedPreference.Create("Termeno sulla strada del vino", "Termeno sulla strada del vino");
            }
            if (App.SharedPreference.HasKey("Torre Beretti"))
            {
                App.SharedPreference.Delete("Torre Beretti");
                App.SharedPreference.Create("Torre Beretti e Castellaro", "Torre Beretti e Castellaro");
            }
            // This and the next two blocks replace "Dè" with "de'" in three "Torre" names. Each
            // block tests its own key, so any mix of them can be present and each is migrated on
            // its own.
            if (App.SharedPreference.HasKey("Torre Dè Busi"))
            {
                App.SharedPreference.Delete("Torre Dè Busi");
                App.SharedPreference.Create("Torre de' Busi", "Torre de' Busi");
            }
            if (App.SharedPreference.HasKey("Torre Dè Picenardi"))
            {
                App.SharedPreference.Delete("Torre Dè Picenardi");
                App.SharedPreference.Create("Torre de' Picenardi", "Torre de' Picenardi");
            }
            if (App.SharedPreference.HasKey("Torre Dè Roveri"))
            {
                App.SharedPreference.Delete("Torre Dè Roveri");
                App.SharedPreference.Create("Torre de' Roveri", "Torre de' Roveri");
            }
            if (App.SharedPreference.HasKey("Travedona Monate"))
            {
                App.SharedPreference.Delete("Travedona Monate");
                App.SharedPreference.Create("Travedona-Monate", "Travedona-Monate");
            }
            // The suffix "nel parco naturale" is appended to make the new key. The new value is
            // the full phrase, matching the value the first pass writes for the same city.
            if (App.SharedPreference.HasKey("Trodena"))
            {
                App.SharedPreference.Delete("Trodena");
                App.SharedPreference.Create("Trodena nel parco naturale", "Trodena nel parco naturale");
            }
            if (App.SharedPreference.HasKey("Vallio"))
            {
                App.SharedPreference.Delete("Vallio");
                App.SharedPreference.Create("Vallio Terme", "Vallio Terme");
            }
            if (App.SharedPreference.HasKey("Varano Dè Melegari"))
            {
                App.SharedPreference.Delete("Varano Dè Melegari");
                App.SharedPreference.Create("Varano de' Melegari", "Varano de' Melegari");
            }
            if (App.SharedPreference.HasKey("Venaria"))
            {
                App.SharedPreference.Delete("Venaria");
                App.SharedPreference.Create("Venaria Reale", "Venaria Reale");
            }
            // The plain "Verres" key is replaced by the accented "Verrès". As with the other
            // accent pairs, the two are different keys to HasKey, Delete and Create only as far as
            // the store distinguishes them.
            if (App.SharedPreference.HasKey("Verres"))
            {
                App.SharedPreference.Delete("Verres");
                App.SharedPreference.Create("Verrès", "Verrès");
            }
            // Last block. The new key "Vo'" ends in an ASCII apostrophe. After this point every
            // listed old key is gone, each one that was present has its new-name key, and keys not
            // in the list are untouched.
            if (App.SharedPreference.HasKey("Vo"))
            {
                App.SharedPreference.Delete("Vo");
                App.SharedPreference.Create("Vo'", "Vo'");
            }
        }
    }
}
