/*
 * Keeps shared gameplay flags and counters in one instance that is created on first read of
 * Instance. It is a plain class held in a static field, so its values live on across scene loads.
 */
using UnityEngine;

public class GameManager  {
	
	private static GameManager instance;
	public bool firsttimetag = true;
	public bool arrowPos;
	public bool nextLevel;
	public int parkCounter;
	public int rockCounter;
	public bool showtag;
	public bool btn1;
	public bool btn2;
	public bool btn3;
	public bool btn4;
	public bool btn5;
	public bool btn6;
	public bool btn7;
	
	public bool stopRePos;
	
	public bool onceTime=true;
	public bool liftslabs;
	public int countSlabs;
	
	public int pickSandCounter;
	public bool pickSand;
	public bool dropSand;
	
	/// <summary>
	/// Private, so Instance is the only way to get the object.
	/// </summary>
	private GameManager()
	{
		
	}
	
	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager();
			}
			return instance;
		}
	}
}
