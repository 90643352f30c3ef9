/*
 * Maps an uppercase letter A to Z onto fighter stats. Each converter counts up from 'A' by
 * character code and adjusts its base value once per letter passed. Any other character, lowercase
 * included, returns -1 or "None".
 */
using UnityEngine;

public class letterNumberConversion : MonoBehaviour {

	public char nameLetter; //temporarily will be set in inspector
	private int letterNumber;
	public float powerNum = 26;
	public float punchSpeedNum = 1;
	public float movementSpeedNum = 0.25f;
	public float healthNum = 270;
	public string whichElement = "earth";

	/// <summary>
	/// Subtracts one per letter before halving: with 26, 'A' gives 13 and 'Z' gives (26 - 25) / 2 =
	/// 0.5.
	/// </summary>
	public float PowerConverter(char letter, float power){
		int charValue = letter;
		for (int i = 65; i < 91; i++) {
			if(charValue == i){
				return power/2;
			}
			else
				power--;
		}
		return -1;
	}

	/// <summary>
	/// Adds one per letter, then divides by 50: with 1, 'A' gives 0.02 and 'Z' gives 0.52.
	/// </summary>
	public float PunchSpeedConverter(char letter, float speed){
		int charValue = letter;
		for (int i = 65; i < 91; i++) {
			if(charValue == i){
				return speed/50;
			}
			else
				speed++;
		}
		return -1;
	}

	/// <summary>
	/// With 0.25, each letter adds 0.25, so 'Z' gives 6.5.
	/// </summary>
	public float MovementSpeedConverter(char letter, float speed){
		int charValue = letter;
		for (int i = 65; i < 91; i++) {
			if(charValue == i){
				return speed;
			}
			else
				speed+=0.25f;
		}
		return -1;
	}

	/// <summary>
	/// With 270, each letter takes off 5, so 'Z' gives 270 - 25 * 5 = 145.
	/// </summary>
	public float HealthConverter(char letter, float health){
		int charValue = letter;
		for (int i = 65; i < 91; i++) {
			if(charValue == i){
				return health;
			}
			else
				health-=5;
		}
		return -1;
	}

	/// <summary>
	/// The incoming element value is always overwritten, so only the letter decides the result.
	/// </summary>
	public string ElementConverter(char letter, string element){
		int charValue = letter;
		if(charValue > 64 && charValue < 71){ //A-F is earth
			element = "earth";
			return element;
		}
		if(charValue > 70 && charValue < 76){//G-K is fire
			element = "fire";
			return element;
		}
		if(charValue > 75 && charValue < 81){//L-P is water
			element = "water";
			return element;
		}
		if(charValue > 80 && charValue < 86){//Q-U is wind
			element = "wind";
			return element;
		}
		if(charValue > 85 && charValue < 91){//V-Z is lightning
			element = "lightning";
			return element;
		}
		return "None";
	}
}
