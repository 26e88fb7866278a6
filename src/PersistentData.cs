/*
 * Holds the high scores, jar count, three upgrade levels and the ad flag for the whole game,
 * survives scene loads, and stores them in a small binary file. LoadGameData either reads that
 * file or, when it is absent, creates it with starting values; SaveGameData writes the current
 * fields back. Both find the file through pathForDocumentsFile and pass the values through
 * ScoreData with the matching WriteScoreData and ReadScoreData pair.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;

public class PersistentData : SA_Singleton<PersistentData> {

	public float pjHighScore;
	public float prHighScore;
	public int pJarCount;
	public int tgtLvl;
	public int invLvl;
	public int pntLvl;
	public bool loginSuccesful;
	public bool showAds = true;
	




	void Awake(){
		DontDestroyOnLoad(gameObject);
	}


	/// <summary>
	/// On iPhone the last five characters of persistentDataPath and then everything from its last
	/// slash are cut off before Documents is appended, so /root/app/Files becomes
	/// /root/app/Documents/GameSave.dat; Android and other platforms use the parent folder of
	/// persistentDataPath or dataPath.
	/// </summary>
	string pathForDocumentsFile(string filename){
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
			string path = Application.persistentDataPath.Substring(0, Application.persistentDataPath.Length - 5);
			path = path.Substring(0, path.LastIndexOf('/'));
			return Path.Combine(Path.Combine(path, "Documents"), filename);
		}else if (Application.platform == RuntimePlatform.Android ){
			string path= Application.persistentDataPath; 
			path = path.Substring(0, path.LastIndexOf('/'));
			return Path.Combine (path,  filename  );
		}else{
			string path = Application.dataPath; 
			path = path.Substring(0, path.LastIndexOf('/'));
			return Path.Combine(path,  filename );
		}
	}

	/// <summary>
	/// Writes two floats, four ints and a bool, 25 bytes in all; ReadScoreData must read the same
	/// fields in the same order.
	/// </summary>
	static void WriteScoreData(Stream stream, ScoreData data){
		BinaryWriter writer = new BinaryWriter(stream);
		writer.Write(data.pjHighScore);
		writer.Write(data.prHighScore);
		writer.Write(data.pJarCount);
		writer.Write(data.tgtLvl);
		writer.Write(data.invLvl);
		writer.Write(data.pntLvl);
		writer.Write(data.showAds);
		writer.Flush();
	}

	static ScoreData ReadScoreData(Stream stream){
		BinaryReader reader = new BinaryReader(stream);
		ScoreData data = new ScoreData();
		data.pjHighScore = reader.ReadSingle();
		data.prHighScore = reader.ReadSingle();
		data.pJarCount = reader.ReadInt32();
		data.tgtLvl = reader.ReadInt32();
		data.invLvl = reader.ReadInt32();
		data.pntLvl = reader.ReadInt32();
		data.showAds = reader.ReadBoolean();
		return data;
	}

	public void SaveGameData(){
		string filePath = pathForDocumentsFile("GameSave.dat");


		// FileMode.Open needs the file to exist already, which LoadGameData makes sure of on first
		// run.
		FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Write);
		
		ScoreData data = new ScoreData();
		data.showAds = showAds;
		data.pjHighScore = pjHighScore;
		data.prHighScore = prHighScore;
		data.pJarCount = pJarCount;
		data.tgtLvl = tgtLvl;
		data.invLvl = invLvl;
		data.pntLvl = pntLvl;
		
		WriteScoreData(file, data);
		file.Close();

	}

	public void LoadGameData(){
		string filePath = pathForDocumentsFile("GameSave.dat");
		if(!System.IO.File.Exists(filePath)){

			// First run: the file is created with ads off, six jars and every level at zero, while
			// the high scores keep whatever the fields already hold.
			FileStream file = new FileStream(filePath, FileMode.Create, FileAccess.Write);

			ScoreData data = new ScoreData();
			data.showAds = false;
			data.pjHighScore = pjHighScore;
			data.prHighScore = prHighScore;
			data.pJarCount = 6;
			data.tgtLvl = 0;
			data.invLvl = 0;
			data.pntLvl = 0;
		
			WriteScoreData(file, data);
			file.Close();

			showAds = data.showAds;
			pJarCount = data.pJarCount;
			tgtLvl = data.tgtLvl;
			invLvl = data.invLvl;
			pntLvl = data.pntLvl;
		}else{
			FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read);
			
			ScoreData data = ReadScoreData(file);
			file.Close();
			
			showAds = data.showAds;
			pjHighScore = data.pjHighScore;
			prHighScore = data.prHighScore;
			pJarCount = data.pJarCount;
			tgtLvl = data.tgtLvl;
			invLvl = data.invLvl;
			pntLvl = data.pntLvl;
			
		}
	}


}

[Serializable]
class ScoreData{

	public float pjHighScore;
	public float prHighScore;
	public int pJarCount;
	public int tgtLvl;
	public int invLvl;
	public int pntLvl;
	public bool showAds;
}
