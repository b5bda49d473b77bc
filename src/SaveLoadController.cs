using System;
using System.IO; 
using System.Text;
using UnityEngine;

/// <summary>
/// Saves write to tmpN then encrypt to saveN in the working directory; N is the slot number.
/// </summary>
public class SaveLoadController{

	// セーブデータ作成
	// fileNumber  => save number
	// return  true    easy
	// return  false   errer
	public bool MakeSaveFile(int fileNumber){
		EncryptDecryptController encryptDecryptController = new EncryptDecryptController();
		bool success = false;
		System.IO.FileStream fs;

		string saveTmpFile = "tmp" + fileNumber;
		string saveFile = "save" + fileNumber;

		// Search File Stream
		try{
			// FileMode.Create truncates a leftover temp file from an earlier run.
			fs = new System.IO.FileStream(saveTmpFile, FileMode.Create, FileAccess.ReadWrite);
		} catch {
			return success;
		}

		// Serch File Stream OK

		System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);

		// Chips are framed as ":,value,:", so splitting on commas puts the value at index 1.
		bw.Write(":," + SingletonMonoBehaviour<StatusManager>.Instance.ChipsRef() + ",:");// chip write
		bw.Write(System.Environment.NewLine);

		// loop Trophy Save
		for (StatusManager.TrophyName i = StatusManager.TrophyName.gamestart ; (int)i <= SingletonMonoBehaviour<StatusManager>.Instance.GetGoldLastNum() ; i++) {
			if(SingletonMonoBehaviour<StatusManager>.Instance.GetFlag(i)) {
				bw.Write(":," + i.ToString() + ",:");
			}
			bw.Write(System.Environment.NewLine);
		}


		// BinaryWriter & StreamWriter Close
		bw.Close();
		// Both must close before encrypting, or the temp file may be incomplete or locked.
		fs.Close();
		try {
			// A false result from EncryptFile is not checked; only an exception fails the save.
			encryptDecryptController.EncryptFile( saveTmpFile, saveFile, "p@ssw0rd");
		} catch {
			return success;
		}

		// current dir - tmp. delete
		try {
			System.IO.File.Delete(saveTmpFile);
		} catch{
			return success;
		}

		// Reached only after the encrypted file exists and the plain temp file is removed.
		success = true;
		return success;
	}

	// Read Save File
	public bool LoadSaveFile(int fileNumber){
		EncryptDecryptController encryptDecryptController = new EncryptDecryptController();
		bool success = false;
		
		string saveTmpFile = "tmp" + fileNumber;
		string saveFile = "save" + fileNumber;
			
		//Compose Encrypt File 
		try {
			// Decrypts into the same tmpN name the save step uses.
			encryptDecryptController.DecryptFile( saveFile, saveTmpFile, "p@ssw0rd");
		} catch {
			return success;
		}

		//All Text Load
		string str;
		string[] loadTxt;
		System.IO.StreamReader sr;
		// String,num Switch
		StatusManager.TrophyName trophyTmp;
		try {
			// Encoding.Default must read what BinaryWriter wrote; each string carries a length
			// prefix byte before its text.
			sr = new System.IO.StreamReader(saveTmpFile, Encoding.Default);
		} catch {
			return success;
		}

		// Serch File StreamReader OK

		try {
			// StatusInit : Chip
			str = sr.ReadLine();
			// A 10-character chip line has the length byte 0x0A, a line break, so the first line is
			// empty and the chips are on the next.
			if (str == "")
			{
				str = sr.ReadLine();
			}
			// Index 1 holds the chip value; a missing or malformed chip line throws here.
			loadTxt = str.Split (new Char[]{','});
			SingletonMonoBehaviour<StatusManager>.Instance.ChipInit(float.Parse(loadTxt[1]));

			// StatusInit : trophy
			while( sr.Peek() >= 0) {
				str = sr.ReadLine();
				loadTxt = str.Split (new Char[]{','});
				// Empty trophy lines split into one field and are skipped; set trophies split into
				// three.
				if(loadTxt.Length == 3)
				{
					// An unknown trophy name throws.
					trophyTmp = (StatusManager.TrophyName) Enum.Parse(typeof(StatusManager.TrophyName), loadTxt[1]);
					SingletonMonoBehaviour<StatusManager>.Instance.TrophyInit(trophyTmp);
					Debug.Log("load: " + trophyTmp);
				}
		
			}
		} catch {
			// A malformed save fails the load like a wrong one, and its plain temp file goes too.
			sr.Close();
			System.IO.File.Delete(saveTmpFile);
			return success;
		}

		sr.Close();

		// current dir - tmp. delete
		try {
			System.IO.File.Delete(saveTmpFile);
		} catch{
			return success;
		}

		success = true;
		return success;
	}

}
