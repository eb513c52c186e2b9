/*
 * Holds a counter and a tryb string as one serializable record.
 */
using System;

[Serializable]
public class GameStateClass {

	public int counter;
	
	public string tryb;
	
	
}
