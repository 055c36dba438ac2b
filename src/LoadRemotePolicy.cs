/*
 * Survives scene loads and fetches two text configs, one from LinkServer at start and one from
 * LinkServerForEnd three seconds later. Each reply is split on "|", and each piece is split on
 * "=", with the text after the first "=" as its value. The values are passed to the LoadXmlImage
 * and LoadAdsInApp components on the object named LoadAdsApp. The first reply also sets caseToUse,
 * loadTime, showTime and both show flags. A failed request changes nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadRemotePolicy : MonoBehaviour
{
	public enum ParentsControl
	{
		Off,
		On
	}

	public enum PolicyControl
	{
		Off,
		On
	}

	public string LinkServer;

	public string LinkServerForEnd;

	private string StringData;

	public LoadRemotePolicy.ParentsControl BtPrivacyShow;

	private bool CountTime;

	public int loadTime = 5;

	public int showTime = 2;

	public int caseToUse = 2;

	public LoadRemotePolicy.PolicyControl PolicyShow = LoadRemotePolicy.PolicyControl.On;

	private void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
	}

	private void Start()
	{
		this.RequestFromServer();
		// The callback cancels all invokes first, so the second request runs once, 3 seconds after
		// start, whether or not the first reply has arrived.
		base.InvokeRepeating("delayEndDownload", 3f, 3f);
	}

	private void delayEndDownload()
	{
		base.CancelInvoke();
		this.RequestFromServer2();
		UnityEngine.Debug.Log("DOWNLOAD END");
	}

	public void RequestFromServer2()
	{
		WWW www = new WWW(this.LinkServerForEnd);
		base.StartCoroutine(this.WaitForRequestData2(www));
	}

	private IEnumerator WaitForRequestData2(WWW www)
	{
		yield return www;

		if (www.error == null)
		{
			this.StringData = www.text;
			this.ParseDataServerEnd(this.StringData);
		}
	}

	private void ParseDataServerEnd(string data)
	{
		// Needs at least four pieces, each containing "=", or indexing throws. Pieces 3 and 2 go
		// to LoadXmlImage in that order, and pieces 0 and 1 go to LoadAdsInApp.
		string[] parts = data.Split(new string[] { "|" }, StringSplitOptions.None);
		string[] field2 = parts[2].Split(new string[] { "=" }, StringSplitOptions.None);
		string[] field3 = parts[3].Split(new string[] { "=" }, StringSplitOptions.None);
		GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServerEnd(field3[1], field2[1]);
		string[] field0 = parts[0].Split(new string[] { "=" }, StringSplitOptions.None);
		string[] field1 = parts[1].Split(new string[] { "=" }, StringSplitOptions.None);
		GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServerEnd(field0[1], field1[1]);
	}

	public void RequestFromServer()
	{
		WWW www = new WWW(this.LinkServer);
		base.StartCoroutine(this.WaitForRequestData(www));
	}

	private IEnumerator WaitForRequestData(WWW www)
	{
		yield return www;

		if (www.error == null)
		{
			this.StringData = www.text;
			this.ParseDataServer(this.StringData);
		}
	}

	private void ParseDataServer(string data)
	{
		// Needs at least nine pieces in fixed order. For example, "a=on|b=off|c=3|d=4|e=1|..."
		// gives BtPrivacyShow On, PolicyShow Off, caseToUse 3, loadTime 4 and showTime 1. Pieces 8
		// and 7 go to LoadXmlImage; pieces 5 and 6 go to LoadAdsInApp.
		string[] parts = data.Split(new string[] { "|" }, StringSplitOptions.None);
		string[] privacyField = parts[0].Split(new string[] { "=" }, StringSplitOptions.None);
		string[] policyField = parts[1].Split(new string[] { "=" }, StringSplitOptions.None);
		string onValue = "on";
		string[] loadTimeField = parts[3].Split(new string[] { "=" }, StringSplitOptions.None);
		string[] showTimeField = parts[4].Split(new string[] { "=" }, StringSplitOptions.None);
		string[] caseField = parts[2].Split(new string[] { "=" }, StringSplitOptions.None);
		// int.Parse throws on non-numeric text, which skips every later assignment, both component
		// calls and the flag updates.
		this.caseToUse = int.Parse(caseField[1]);
		this.loadTime = int.Parse(loadTimeField[1]);
		this.showTime = int.Parse(showTimeField[1]);
		string[] field7 = parts[7].Split(new string[] { "=" }, StringSplitOptions.None);
		string[] field8 = parts[8].Split(new string[] { "=" }, StringSplitOptions.None);
		GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>().ParseDataServer(field8[1], field7[1]);
		string[] field5 = parts[5].Split(new string[] { "=" }, StringSplitOptions.None);
		string[] field6 = parts[6].Split(new string[] { "=" }, StringSplitOptions.None);
		GameObject.Find("LoadAdsApp").GetComponent<LoadAdsInApp>().ParseDataServer(field5[1], field6[1]);
		// The match is exact and case-sensitive: only "on" sets On, and anything else, including
		// "On", sets Off.
		if (privacyField[1].Equals(onValue))
		{
			this.BtPrivacyShow = LoadRemotePolicy.ParentsControl.On;
		}
		else
		{
			this.BtPrivacyShow = LoadRemotePolicy.ParentsControl.Off;
		}
		if (policyField[1].Equals(onValue))
		{
			this.PolicyShow = LoadRemotePolicy.PolicyControl.On;
		}
		else
		{
			this.PolicyShow = LoadRemotePolicy.PolicyControl.Off;
		}
	}

	private void Update()
	{
	}
}
