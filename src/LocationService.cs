/*
 * Starts the device location service if the user allows it, waits up to about 20 seconds for it to
 * leave the initializing state, and gives up on a timeout or a failure. On success it logs one
 * reading, stops the service and starts a loop. That loop writes the last known latitude and
 * longitude into the label every half second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LocationService : MonoBehaviour {

	public UILabel label;
	float latitude;
	float longitude;

	IEnumerator Start() {

		if (!Input.location.isEnabledByUser)
			yield break;

		Input.location.Start();

		int maxWait = 20;
		while (Input.location.status == LocationServiceStatus.Initializing && maxWait > 0) {
			yield return new WaitForSeconds(1);
			maxWait--;
		}

		if (maxWait < 1) {
			print("Timed out");
			yield break;
		}

		if (Input.location.status == LocationServiceStatus.Failed) {
			print("Unable to determine device location");
			yield break;
		} else {
			print("Location: " + Input.location.lastData.latitude + " " +
			Input.location.lastData.longitude + " " +
			Input.location.lastData.altitude + " " +
			Input.location.lastData.horizontalAccuracy + " " +
			Input.location.lastData.timestamp);

			Input.location.Stop();

			StartCoroutine(MyUpdate());
		}
	}

	IEnumerator MyUpdate()
	{
		while (true) 
		{
			latitude = Input.location.lastData.latitude;
			longitude = Input.location.lastData.longitude;

			label.text = "lat=" + latitude.ToString() + " long=" + longitude.ToString();

			yield return new WaitForSeconds (0.5f);
		}
	}

}
