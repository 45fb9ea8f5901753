/*
 * Builds one static table of UI strings for a single language, picked in the Inspector. Awake
 * fills chosen slots of a 100-entry array, and each slot takes one of three variants by the enum's
 * numeric value. GetText and GetTexts then read slots by id from anywhere through the static
 * array. The static lang copy lets other scripts, such as UpdateLogo, branch on the language.
 * Awake must run before any lookup; until then texts is null, and GetText logs a warning and
 * returns String.Empty.
 */
using UnityEngine;

using System;
public class Language : MonoBehaviour {
	/// <summary>
	/// Reassigned by each Awake, so with several Language components the last one to wake is what
	/// this refers to.
	/// </summary>
	public static Language instance;
	public static int updateTextState=1;
public enum Country{Danish,Norwegian,Swedeish}
 	/// <summary>
 	/// Read only in Awake; changing it later doesn't rebuild texts or update lang.
 	/// </summary>
 	public Country language;
	
	/// <summary>
	/// Static copy of language, so it stays at Danish (the enum's default, value 0) until Awake
	/// runs.
	/// </summary>
	public static Country lang;
 
 /// <summary>
 /// Shared by all instances; a later Awake overwrites the whole table.
 /// </summary>
 public static string[] texts;

	// Use this for initialization
	void Awake () {
		instance=this;	
		
		// UpdateLogo reads this copy.
		lang=language;

		
		
		
		// Slots not assigned below stay null: 31 to 34 and 84 to 99. The highest filled id is 83.
		texts=new string[100];
		
		
		// Each entry builds a three-string array in enum order Danish, Norwegian, Swedeish and
		// keeps the one at (int)language. For example, Norwegian is 1, so texts[1] becomes
		// "Spill". A new language needs a fourth string in every entry, or that index throws
		// IndexOutOfRangeException inside Awake.
		texts[0]=new string[]{"",
							  "",
							  ""}[(int)language];		
		
				
		// Ids 1 and 2 are the two mode labels.
		texts[1]=new string[]{"Spil",
							  "Spill",
							  "Spel"}[(int)language];
		texts[2]=new string[]{"Quiz",
							  "Quiz",
							  "Quiz"}[(int)language];
		// Id 3 is the prompt that asks whether to go on to the mobile site.
		texts[3]=new string[]{"Vil du fortsætte ind på Brightmill Sjov mobilsiden, hvor du kan se alle de andre sjove Brightmill aktiviteter til din smartphone eller tablet?",
							  "Vil du fortsette inn på Brightmill Gøy-mobilsiden, der du kan se alle de andre gøyale Brightmill-aktivitetene som finnes til smarttelefonen eller nettbrettet?",
							  "Vill du fortsätta in på mobilsidan för Brightmill Kul där du kan se alla de andra roliga Brightmill-aktiviteterna som finns till smarttelefonen eller surfplattan?"}[(int)language];
		
		
		// Ids 4 to 8 are scanning, game and quiz instructions.
		texts[4]=new string[]{"Placer din smartphone eller tablet foran MiniFras kassen så du kan se kassen på din skærm.",
							  "Plasser smarttelefonen din eller nettbrettet foran pakken med MiniFras, slik at du kan se pakken på skjermen.",
							  "Placera din smarttelefon eller surfplatta framför Mini Fras-paketet så att du kan se paketet på din skärm."}[(int)language];
		texts[5]=new string[]{"Når pakken er scannet, vil du se Fraserne komme ud af kassen",
							  "Når pakken er skannet, ser du Frasene som kommer ut av pakken",
							  "När paketet är inskannat ser du hur frasarna hoppar ut ur paketet."}[(int)language];
		texts[6]=new string[]{"SPIL: Styr ubåden rundt om pakken i hurtigst tid. Undgå forhindringerne, da de sætter dit tempo ned.",
							  "SPILL: Styr ubåten rundt pakken på kortest mulig tid. Unngå hindringene, de setter ned tempoet ditt.",
							  "SPEL: Styr ubåten runt paketet på kortast möjliga tid. Undvik hindren då de saktar ned tempot."}[(int)language];
		texts[7]=new string[]{"Du giver ubåden fart ved at trykke på (pil op) og drejer ved flytte fingren til siderne på (<-->) knappen.",
							  "Du gir ubåten fart ved å trykke på (pil opp) og svinger ved å flytte fingeren til sidene på (<-->) knappen.",
							  "Du får fart på ubåten genom att trycka på (pil upp) och vänder den genom att flytta fingrarna åt sidan med (<-->)-knappen."}[(int)language];
		
		texts[8]=new string[]{"QUIZ: Tryk på (?) og vælg det svar, du mener, er det rigtige. Når du har svaret rigtigt på alle spørgsmål, kan du deltage i konkurrencen.",
							  "QUIZ: Trykk på (?) og velg det svaret du mener er riktig. Når du har svart riktig på alle spørsmålene, kan du delta i konkurransen.",
							  "QUIZ: Tryck på (?) och välj det svar som du tycker är rätt. När du har svarat rätt på alla frågorna kan du vara med och tävla."}[(int)language];
		
		// Ids 9 to 14 are the prize and competition terms, and the credit line.
		texts[9]=new string[]{"PRÆMIER: Hver måned trækker vi en vinder af et halvt års forbrug af MiniFras. Præmien kan ikke ombyttes til kontanter.",
							  "PREMIER: Hver måned trekker vi en vinner av et halvt års forbruk av MiniFras. Premien kan ikke byttes til kontanter.",
							  "PRISER: Varje månad drar vi en vinnare av ett halvårs förbrukning av Mini Fras. Priset kan inte bytas mot kontanter."}[(int)language];
		texts[10]=new string[]{"Samlet præmiesum kr. 5.000. Vinderne findes ved lodtrækning blandt alle indsendte svar.",
							  "Samlet premiesum er kr 5.000. Vinnerne velges ut gjennom loddtrekning blant alle innsendte svar.",
							  "Total prissumma är 5 000 kr. Vinnarna utses genom lottdragning bland alla inskickade svar."}[(int)language];
		texts[11]=new string[]{"Konkurrencen er gældende fra den 01.03-2014til 31.12-2015. Vinderen får direkte besked pr. mail.",
							  "Konkurransen gjelder fra den 01.3. 2014 til den 31.12. 2015. Vinneren får beskjed via e-post.",
							  "Tävlingen pågår från den 1 mars 2014 till 31 december 2015. Vinnaren får besked direkt via e-post."}[(int)language];
		texts[12]=new string[]{"Præmierne sendes kun til personer bosiddende i Danmark. Der udloddes kun én præmie pr. hustandsadresse.",
							  "Premiene sendes bare til personer som er bosatt i Norge. Det loddes bare ut én premie per husstandsadresse.",
							  "Priserna skickas bara till personer som är bosatta i Sverige. Endast ett pris per hushåll lottas ut."}[(int)language];
		texts[13]=new string[]{"Ansatte hos Brightmill og Pixelfjord kan ikke deltage i konkurrencen.",
							  "Ansatte i Brightmill og Pixelfjord kan ikke delta i konkurransen.",
							  "Anställda på Brightmill och Pixelfjord kan inte delta i tävlingen."}[(int)language];
		texts[14]=new string[]{"Denne app er udviklet i samarbejde mellem Brightmill og Pixelfjord A/S",
							  "Denne appen er utviklet i samarbeid mellom Brightmill og Pixelfjord A/S",
							  "Denna app är utvecklad i samarbete mellan Brightmill och Pixelfjord A/S"}[(int)language];
		
		
		// Ids 15 and 16 are the package-choice prompt and the loading text.
		texts[15]=new string[]{"Vælg din Mini Fras pakke!",
							  "Velg din Mini Fras pakke!",
							  "Välj ditt Mini Fras paket!"}[(int)language];
		
		texts[16]=new string[]{"Loader ...",
							  "Loader ...",
							  "Loader ..."}[(int)language];
		
		
		// Ids 17 and 18 are the consent text and the notice that the competition needs consent.
		texts[17]=new string[]{"Jeg vil gerne modtage direkte besked, hvis jeg har vundet samt modtage nyheder om produkter og aktiviteter hos Brightmill. Dine oplysninger deles ikke med 3. part.",
							  "Jeg vil gjerne motta direkte beskjed hvis jeg har vunnet, samt motta nyheter om produkter og aktiviteter hos Brightmill. Opplysningene dine deles ikke med tredjepart.",
							  "Jag vill gärna få besked direkt om jag har vunnit. Dessutom vill jag gärna läsa om nyheter, produkter och aktiviteter från Brightmill. Dina uppgifter delas inte med tredje part."}[(int)language];
		
		texts[18]=new string[]{"Konkurrencen kræver at du trykker ok til at Brightmill må kontakte dig.",
							  "Konkurransen krever at du trykker ok til at Brightmill kan kontakte deg.",
							  "Tävlingen kräver att du trycker ok att Brightmill kan kontakta dig."}[(int)language];
		
		
		// Ids 19 to 26 are form validation messages: phone, e-mail, invalid e-mail, city,
		// postcode, address, parents' name and name. Apart from the invalid e-mail message, they
		// mirror the field labels at ids 42 down to 36.
		texts[19]=new string[]{"Telefon skal udfyldes",
							  "Telefonnr må utfylles",
							  "Telefon måste fyllas."}[(int)language];	
		
		
		texts[20]=new string[]{"E-mail skal udfyldes",
							  "E-postadresse må utfylles",
							  "E-post måste fyllas"}[(int)language];	
		
			texts[21]=new string[]{"E-mail udfyldt forkert",
							  "E-postadresse er fylt ut feil",
							  "E-post ifylld felaktigt"}[(int)language];	
		
		texts[22]=new string[]{"By skal udfyldes",
							  "Poststed må utfylles",
							  "Stad måste fyllas."}[(int)language];	
		
		
		texts[23]=new string[]{"PostNr skal udfyldes",
							  "Postnr må utfylles",
							  "PostNr måste fyllas."}[(int)language];	
		
		
		texts[24]=new string[]{"Adresse skal udfyldes",
							  "Adresse må utfylles",
							  "Adress måste fyllas"}[(int)language];	
		texts[25]=new string[]{"Forældres navn skal udfyldes",
							  "Foreldres navn må utfylles",
							  "Föräldrars namn måste fyllas."}[(int)language];	
		texts[26]=new string[]{"Navn skal udfyldes",
							  "Navn må utfylles",
							  "Namn måste fyllas."}[(int)language];	
		
		// Ids 27 to 30 are submission states: waiting, success, failure (with an embedded newline)
		// and already registered.
		texts[27]=new string[]{"Vent venligst...",
							  "Vennligst vent...",
							  "Var god vänta..."}[(int)language];	
		
		texts[28]=new string[]{"Tak for din tilmelding",
							  "Takk for din påmelding!",
							  "Tack för din anmälan!"}[(int)language];	
		
		texts[29]=new string[]{"Fejl ved tilmelding. \nPrøv igen.",
							  "Feil ved påmelding. \nVennligst prøv igjen.",
							  "Fel vid inloggning. \nFörsök igen."}[(int)language];	
		
		
		texts[30]=new string[]{"Du er allerede tilmeldt!",
							  "Du er allerede påmeldt!",
							  "Du är redan upplagd!"}[(int)language];	
		
		// Id 35 introduces the entry form; ids 31 to 34 are skipped and stay null.
		texts[35]=new string[]{"Udfyld felterne på næste side, hvis du vil deltage i lodtrækningen om et halvt års forbrug af MiniFras.",
							  "Fyll ut feltene på neste side hvis du vil delta i loddtrekningen om et halvt års forbruk av MiniFras.",
							  "Fyll i fälten på nästa sida om du vill vara med i lottdragningen om ett halvårs förbrukning av Mini Fras."}[(int)language];	
		
		
		// Ids 36 to 42 are the entry-form field labels, in the order name, parents' name, address,
		// postcode, city, e-mail and phone.
		texts[36]=new string[]{"Navn",
							  "Navn",
							  "Namn"}[(int)language];	
		texts[37]=new string[]{"Forældres navn",
							  "Foreldres navn",
							  "Föräldrars namn"}[(int)language];	
		texts[38]=new string[]{"Addresse",
							  "Adresse",
							  "Adress"}[(int)language];	
		texts[39]=new string[]{"PostNr",
							  "Postnr",
							  "Postnr"}[(int)language];
		
			
		texts[40]=new string[]{"By",
							  "Poststed",
							  "Stad"}[(int)language];	
		
		texts[41]=new string[]{"E-mail",
							  "E-postadresse",
							  "E-post"}[(int)language];	
		texts[42]=new string[]{"Telefon",
							  "Telefonnr.",
							  "Telefon"}[(int)language];	
		
		// Id 43 is the quiz intro, and its Norwegian variant contains a newline.
		texts[43]=new string[]{"Find 5 spørgsmål rundt omkring på hele pakken.",
							  "Finn 5 spørsmål som er plassert på\nforskjellige steder på esken.",
							  "Hitta fem frågor som är utplacerade på olika ställen på paketet."}[(int)language];	
		
		// From id 44 on, the quiz runs in blocks of four: a question followed by its three answer
		// options. That gives ten questions, ending at id 83, so question n sits at 44 + 4×(n−1).
		texts[44]=new string[]{"Hvad er den flyvende tallerken lappet med?",
							  "Hva er den flyvende tallerkenen lappet sammen med?",
							  "Vad är den flygande tallriken lagad med?"}[(int)language];	
		
	
		texts[45]=new string[]{"Tape",
							  "Tape",
							  "Tejp"}[(int)language];	
		
		texts[46]=new string[]{"Plaster",
							  "Plaster",
							  "Plåster"}[(int)language];	
		
		texts[47]=new string[]{"Tyggegummi",
							  "Tyggegummi",
							  "Tuggummi"}[(int)language];	
		
		texts[48]=new string[]{"Hvad gør blæksprutten ikke?",
							  "Hva er det blekkspruten ikke gjør?",
							  "Vad är det bläcksprutan inte gör?"}[(int)language];	
		
		texts[49]=new string[]{"Spiller violin",
							  "Spiller fiolin",
							  "Spelar violin"}[(int)language];	
		
		texts[50]=new string[]{"Kilder en FrøFras",
							  "Kiler en FroskeFras",
							  "Kittlar en fröfras"}[(int)language];	
		
		
		texts[51]=new string[]{"Skriver med blæk",
							  "Skriver med blekk",
							  "Skriver med bläck"}[(int)language];	
		
		texts[52]=new string[]{"Hvor mange guldfisk omringer DykkerFrasen?",
							  "Hvor mange gullfisker omringer DykkerFrasen?",
							  "Hur många guldfiskar simmar runt dykarfrasen?"}[(int)language];	
		
		// Identical variants still need all three entries, because the pick is by position.
		texts[53]=new string[]{"20",
							  "20",
							  "20"}[(int)language];	
		
		texts[54]=new string[]{"30",
							  "30",
							  "30"}[(int)language];	
		
		texts[55]=new string[]{"40",
							  "40",
							  "40"}[(int)language];	
		
		texts[56]=new string[]{"Hvilken slags ål svømmer rundt i overfladen?",
							  "Hvilken type ål svømmer rundt i overflaten?",
							  "Vilken typ av ål simmar runt på ytan?"}[(int)language];	
		
		texts[57]=new string[]{"En røget ål",
							  "En røkt ål",
							  "En rökt ål"}[(int)language];	
		
		texts[58]=new string[]{"En stegt ål",
							  "En stekt ål",
							  "En stekt ål"}[(int)language];	
		
		texts[59]=new string[]{"En elektrisk ål",
							  "En elektrisk ål",
							  "En elektrisk ål"}[(int)language];	
		
		texts[60]=new string[]{"Hvad gemmer sig i skattekisten?",
							  "Hva skjuler seg i skattkisten?",
							  "Vad döljer sig i skattkistan?"}[(int)language];	
		
		
		texts[61]=new string[]{"En havfrue",
							  "En havfrue",
							  "En sjöjungfru"}[(int)language];	
		
		texts[62]=new string[]{"En blæksprutte",
							  "En blekksprut",
							  "En bläckspruta"}[(int)language];	
		
		texts[63]=new string[]{"En søpølse",
							  "En sjøpølse",
							  "En sjögurka"}[(int)language];	
		
		texts[64]=new string[]{"Hvad slår SkiFrasen?",
							  "Hva gjør SkiFrasen?",
							  "Vad gör skidfrasen?"}[(int)language];	
		
		texts[65]=new string[]{"En prut",
							  "Slipper en fis",
							  "Fiser"}[(int)language];	
		
		
		texts[66]=new string[]{"Græs",
							  "Slår gress",
							  "Klipper gräs"}[(int)language];
		
		texts[67]=new string[]{"En koldbøtte",
							  "Stuper kråke",
							  "Slår kullerbyttor"}[(int)language];	
		
		
		texts[68]=new string[]{"Hvad taber Fraserne i frit fald-tårnet",
							  "Hva mister Frasene i fritt fall-tårnet?",
							  "Vad tappar frasarna i fritt fall-tornet?"}[(int)language];	
		
		texts[69]=new string[]{"Tænderne",
							  "Tennene",
							  "Tänderna"}[(int)language];	
		texts[70]=new string[]{"Øjnene",
							  "Øynene",
							  "Ögonen"}[(int)language];	
		
		texts[71]=new string[]{"Ørene",
							  "Ørene",
							  "Öronen"}[(int)language];
		texts[72]=new string[]{"Hvor højt kan StærkeFras hamre",
							  "Hvor høyt kan SterkeFras banke?",
							  "Hur högt kan starkfras hamra?"}[(int)language];
		
		texts[73]=new string[]{"60 cm",
							  "60 cm",
							  "60 cm"}[(int)language];
		
		texts[74]=new string[]{"70 cm",
							  "70 cm",
							  "70 cm"}[(int)language];
		
		texts[75]=new string[]{"80 cm",
							  "80 cm",
							  "80 cm"}[(int)language];
		
		texts[76]=new string[]{"Hvad bliver Frasen i ballongyngen bidt af?.",
							  "Hva blir Frasen i ballonghusken bitt av?",
							  "Vad blir frasen i ballonggungan biten av?"}[(int)language];
		
		
		texts[77]=new string[]{"En haj",
							  "En hai",
							  "En haj"}[(int)language];
		
		texts[78]=new string[]{"En elefant",
							  "En elefant",
							  "En elefant"}[(int)language];
		
		texts[79]=new string[]{"En hund",
							  "En hund",
							  "En hund"}[(int)language];
		
		texts[80]=new string[]{"Hvad bruger Kastefrasen til at vælte dåser med?",
							  "Hva bruker Kastefrasen for å velte bokser?",
							  "Vad använder kastfrasen för att välta lådor?"}[(int)language];
		
		texts[81]=new string[]{"En tennisbold",
							  "En tennisball",
							  "En tennisboll"}[(int)language];
		
		
		texts[82]=new string[]{"En lagkage",
							  "En bløtkake",
							  "En tårta"}[(int)language];
		
		texts[83]=new string[]{"Et Frasøje",
							  "Et Fras-øye",
							  "Ett fras-öga"}[(int)language];
		
		

		
	}


	
	
 /// <summary>
 /// A thrown exception is caught and turned into a warning plus String.Empty. That covers an id
 /// outside 0 to 99, and texts being null before Awake. An in-range slot that was never filled,
 /// such as 31 or 90, comes back null with no warning.
 /// </summary>
 public static string GetText(int id){
		try{
			
			
			return texts[id];
		
		}catch(Exception){
			// Only the id is logged, not the exception's type or message.
			Debug.LogWarning("ERROR: "+id);
			return String.Empty;
		}
	}
	
	/// <summary>
	/// Maps each id through GetText, keeping order and length. For example, {36, 41} gives the name
	/// and e-mail labels. An empty array gives an empty result, and a null array throws at
	/// ids.Length, outside any catch.
	/// </summary>
	public static string[] GetTexts(int[] ids){
		string[] temp=new string[ids.Length];
		for(int i=0;i<ids.Length;i++){
			temp[i]=GetText(ids[i]);
		}
		return temp;
	}
	
	
}
