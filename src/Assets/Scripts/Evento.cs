/*
 * Picks one random race event per call and leaves its display name, explanatory text and a panel
 * width in static fields instead of returning them. A difficulty value sets the odds of drawing
 * from the bad, neutral or good name list. The team's damage, promotion and upgrade state can then
 * swap the drawn name for a special event, and the arena type and region can rename it. Last, a
 * chain of name comparisons sets the description, and that description may widen the panel.
 */
using UnityEngine;

public static class Evento {

	// sucesos buenos del tipo abajo tienen mas probabilidad de aparecer. Suelen ser favorables donde tienen mas probabilidad.
	public static string nombre = string.Empty; // nombre del suceso
	/// <summary>
	/// Overwritten only when the final name matches one of the comparison branches below; otherwise
	/// it keeps the text from the previous call.
	/// </summary>
	public static string descripcion = string.Empty; // texto descriptivo extenso
	/// <summary>
	/// The only change below raises it to 7 units per description character when that is larger, so
	/// one long description also widens every later panel.
	/// </summary>
	public static int ancho = 380; // tamaño del mensaje
	/// <summary>
	/// Each list is indexed with Random.Range(0, Length), whose integer upper bound is exclusive,
	/// so every entry is equally likely once its list is chosen.
	/// </summary>
	public static string[] listaMalos = new string[] {"star on tour","sabotaged gate","terrible start",
		"most hated rival","angry auriga","we are tired of you","cut reins","corrupted praetors",
		"blackmailed auriga","damaged chariot","assaulted auriga","wounded horse","drugged auriga","drugged horses","stubborn horses"};
	public static string[] listaNeutrales = new string[]{"heavy fog","scorching sun","bumpy arena",
		"neglected track","muddy terrain","unhealthy stables","brotherhood","dusk","extra lap","short race",
	"whips removed","fair play","uncleaned track","drunk public","poisoned water","faction race"};
	/// <summary>
	/// "perfect training" is in this list and is also forced by the upgrade rule below, so it is
	/// more likely than the other good events when the auriga can be upgraded.
	/// </summary>
	public static string[] listaBuenos = new string[]{"aid at carceres","perfect start",
		"lucky turn","quick reflexes","under control","perfect training","medic sympathizer", "craftsman sympathizer"
			,"veterinary sympathizer","harvest race","rome victorious race","bribed opponent",
			"chariot crash","horse fight","auriga brawl","family sponsorship"};
	
	/// <summary>
	/// dificultad sets the odds through a 0..4 draw: -1 gives 4 in 5 good and 1 in 5 neutral, 0
	/// gives 3 in 5 good, 1 gives 2 in 5 bad, and 2 gives 4 in 5 bad, with neutral for the rest.
	/// Any other value draws nothing, so nombre stays from the previous call and neither flag is
	/// set. difPromociones is only compared with zero and by sign.
	/// </summary>
	public static void AsignaEvento(int dificultad, string region, bool aurigaDañado, bool cuadrigaDañada, bool caballoDañado, bool sinTriunfos, int difPromociones, bool aurigaUpgradeable) {
		
		// These flags record which list was drawn, so the follow-up rules apply only to good or
		// neutral events; bad events get no override.
		bool esBueno = false;
		bool esNeutro = false;
		switch (dificultad) {
		case -1:
			if (Random.Range(0,5) == 0) {
				nombre = listaNeutrales[Random.Range(0,listaNeutrales.Length)];
				esNeutro =true;
			}else {
				nombre = listaBuenos[Random.Range(0,listaBuenos.Length)];	
				esBueno = true;
			}
			break;
		case 0:
			if (Random.Range(0,5) <= 2) {
				nombre = listaBuenos[Random.Range(0,listaBuenos.Length)];	
				esBueno = true;
			}else {
				nombre = listaNeutrales[Random.Range(0,listaNeutrales.Length)];
				esNeutro =true;
			}
			break;
		case 1:
			if (Random.Range(0,5) <= 1) {
				nombre = listaMalos[Random.Range(0,listaMalos.Length)];
			}else {
				nombre = listaNeutrales[Random.Range(0,listaNeutrales.Length)];
				esNeutro =true;
			}
			break;
		case 2:
			if (Random.Range(0,5) == 0) {
				nombre = listaNeutrales[Random.Range(0,listaNeutrales.Length)];
				esNeutro =true;
			}else {
				nombre = listaMalos[Random.Range(0,listaMalos.Length)];
			}
			break;
		}
		if (esBueno) {
			// One of three repair events is drawn, but it replaces the name only if the matching
			// part is damaged. With only the chariot damaged, just ayuda == 1 swaps in "let us
			// help you", a 1 in 3 chance; otherwise the original good event stays.
			if (aurigaDañado || cuadrigaDañada || caballoDañado) {
				int ayuda = Random.Range(0,3);
				if (ayuda == 0 && aurigaDañado) nombre = "retired auriga";
				else if (ayuda == 1 && cuadrigaDañada) nombre = "let us help you";
				else if (ayuda == 2 && caballoDañado) nombre = "try with these";
			}else{
				// With nothing damaged and an upgradeable auriga, a further 1 in 15 draw forces
				// "perfect training".
				if (aurigaUpgradeable && Random.Range(0,15) == 0) {
					nombre = "perfect training";
				}
			}
		} else if (esNeutro) {
			// For a team with no triumphs and a nonzero promotion difference, 1 in 4 neutral
			// events become a lane assignment: a negative difference gives "welcome newbie", a
			// positive one "new star in town".
			if (sinTriunfos && difPromociones != 0) {
				if (Random.Range(0,4) == 0) {
					if (difPromociones < 0) nombre = "welcome newbie";
					else nombre = "new star in town";
				}
			}
		}
		// el evento para ellos no se da en el ovalo
		if (Juego.OVALO) {
			// On the oval the gate events are swapped for their start equivalents, bad for bad and
			// good for good, before the description is chosen, so their gate texts are never shown
			// there.
			if (nombre=="sabotaged gate" || nombre == "aid at carceres") {
				if (nombre=="sabotaged gate") nombre = "terrible start";
				else if (nombre == "aid at carceres") nombre = "perfect start";
			}
		}
		// Each branch matches one event name and sets its text. Heavy fog and muddy terrain are
		// renamed to sand storm and soft terrain in the three listed regions, but they keep the
		// same description.
		if (nombre == "heavy fog") {
			if (region == "Aegyptus" || region == "Africa" || region == "Syria") nombre = "sand storm";
			descripcion = "limited visibility reduce skill for all aurigas";
		}else if (nombre == "scorching sun") {
			descripcion = "aurigas are more likely to be stunned";
		}else if (nombre == "bumpy arena") {
			descripcion = "the wheels will break easier";
		}else if (nombre == "neglected track") {
			descripcion = "teams accelerates less";
		}else if(nombre == "muddy terrain") {
			if (region == "Aegyptus" || region == "Africa" || region == "Syria") nombre = "soft terrain";
			descripcion = "reduced maximum speed for all teams";
		}else if(nombre == "unhealthy stables") {
			descripcion = "reduced endurance for all horse teams";
		}else if(nombre == "retired auriga") {
			descripcion = "a retired faction auriga secretly volunteer to replace your hurt charioteer for this race";
		}else if(nombre == "let us help you") {
			descripcion = "your faction found a chariot to replace your damaged one for this race";
		}else if(nombre == "try with these") {
			descripcion = "a faction colleague lends you a full horse team to replace your damaged one for this race";
		}else if(nombre == "brotherhood") {
			descripcion = "all attacks between teams from the same faction are forbidden during this race";
		}else if(nombre == "star on tour") {
			// The star's lane follows Juego.OVALO: inside on the oval, outside otherwise.
			descripcion = "a renowned star has come to this circus to play. He is running at the " + (Juego.OVALO? "inside":"outside") + " lane";
		}else if(nombre == "dusk") {
			descripcion = "turns are more difficult to trace";
		}else if(nombre == "sabotaged gate") {
			descripcion = "your gate is not opening. You start delayed";
		}else if(nombre == "aid at carceres") {
			descripcion = "your gate shall be open earlier than the others";
		}else if(nombre == "perfect start") {
			descripcion = "you manage to get the maximum acceleration from start";
		}else if(nombre == "terrible start") {
			descripcion = "you get the worst acceleration from start";
		}else if(nombre == "extra lap") {
			descripcion = "there is plenty of time, race will last four laps";
		}else if(nombre == "short race") {
			descripcion = "we are running out of time, race is shorten to just two laps";
		}else if(nombre == "welcome newbie") {
			descripcion = "as the most novice auriga, you have been relegated to the inside lane";
		}else if(nombre == "new star in town") {
			descripcion = "the public want to see the new racing star, you have been assigned to the outside lane";
		}else if(nombre == "lucky turn") {
			descripcion = "you will avoid chariot flipping at the first curve";
		}else if(nombre == "quick reflexes") {
			descripcion = "you will avoid the first laceration attack against you";
		}else if(nombre == "under control") {
			descripcion = "you will avoid the first crashing attack against you";
		}else if(nombre == "perfect training") {
			descripcion = "auriga upgrades are increased for this race thanks to their extra effort";
		}else if(nombre == "most hated rival") {
			descripcion = "increased opponent will of laceration and crashing attempts against you";
		}else if(nombre == "angry auriga") {
			descripcion = "your auriga is too angry to just shake reins. You should use whipping only";
		}else if(nombre == "whips removed") {
			descripcion = "the praetors have decided to not use whips at this race. No whipping neither lacerate";
		}else if(nombre == "fair play") {
			descripcion = "the praetors have decided to forbid all agressions at this race. No laceration neither ramming";
		}else if(nombre == "we are tired of you") {
			descripcion = "if you go through the outer lane the crowd are going to throw you all kinds of things";
		}else if(nombre == "uncleaned track") {
			descripcion = "broken remains from the previous race are still at track";
		}else if(nombre == "drunk public") {
			descripcion = "the crowd is throwing all sorts of things to the aurigas going through the outer lane just for fun";
		}else if(nombre == "cut reins") {
			descripcion = "some reins have been cut. You can only change one lane every turn";
		}else if(nombre == "medic sympathizer") {
			descripcion = "auriga wounds halved at the end of the race";
		}else if(nombre == "craftsman sympathizer") {
			descripcion = "chariot damage halved at the end of the race";
		}else if(nombre == "veterinary sympathizer") {
			descripcion = "horses injuries halved at the end of the race";
		}else if(nombre == "corrupted praetors") {
			descripcion = "prizes reduced because of their debauchery";
		}else if(nombre == "harvest race") {
			descripcion = "prizes increased to celebrate harvest time";
		}else if(nombre == "rome victorious race") {
			descripcion = "prizes increased to celebrate a great victory";
		}else if(nombre == "blackmailed auriga") {
			descripcion = "your auriga is forced to brake after the first turn, you cannot avoid this";
		}else if(nombre == "bribed opponent") {
			descripcion = "one of your worst opponents has been bribed to brake after the first turn";
		}else if(nombre == "damaged chariot") {
			descripcion = "your chariot has suffered some damage while it was parked at the carceres";
		}else if(nombre == "assaulted auriga") {
			descripcion = "some fanatics from a rival faction attacked your auriga";
		}else if(nombre == "wounded horse") {
			descripcion = "one of your horses was wounded in the stables";
		}else if(nombre == "drugged auriga") {
			descripcion = "he will become stunned every time he suffers any damage";
		}else if(nombre == "drugged horses") {
			descripcion = "after the first turn, your horses can randomly fail to accelerate even if they are whipped";
		}else if(nombre == "chariot crash") {
			descripcion = "your two closest opponent chariots crash at the carceres";
		}else if(nombre == "horse fight") {
			descripcion = "two horses from your two closest opponent engage in a kicking fight";
		}else if(nombre == "auriga brawl") {
			descripcion = "your nearest opponents are fighting each other before the race";
		}else if(nombre == "poisoned water") {
			descripcion = "after the first turn, all horses can randomly fail to acelerate even if they are whipped";
		}else if(nombre == "family sponsorship") {
			descripcion = "prize increased as you receive sponsorship from a prestigious city family";
		}else if(nombre == "stubborn horses") {
			descripcion = "there is a high probability that your horses refuses to change lanes despite your orders";
		}else if(nombre == "faction race") {
			descripcion = "only members of your faction are involved in this race";
		}
		// 380 / 7 is about 54, so descriptions of up to 54 characters keep the current width. A 60
		// character description gives 420 and raises ancho to that.
		if (descripcion.Length*7 > ancho) {
			ancho = descripcion.Length*7;
		}
	}
}
