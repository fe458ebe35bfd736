// Stand-in for the engine's audio (UnityEngine.AudioClip, AudioSource, AudioListener): sources
// play on a clock that AudioListener.pause holds and stop at their clip's end; the spectrum is
// computed from the samples of what is playing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Unity's FFTWindow also has Triangle, Hanning, Blackman and BlackmanHarris; this stub offers
	/// only Rectangular and Hamming.
	/// </summary>
	public enum FFTWindow { Rectangular, Hamming }

	public class AudioClip : Object
	{
		public readonly int frequency;
		public readonly float[] data;

		/// <summary>A clip of the given samples, mono; the placeholder clips are silent.</summary>
		public AudioClip(string name, float[] data, int frequency = 8000)
		{
			this.name = name;
			this.data = data;
			this.frequency = frequency;
		}

		public float length { get { return data.Length / (float)frequency; } }
	}

	public class AudioSource : Behaviour
	{
		static readonly List<AudioSource> sources = new List<AudioSource>();
		public AudioClip clip;
		public float volume = 1f;
		public float time;
		bool playing;
		readonly List<KeyValuePair<AudioClip, float>> shots = new List<KeyValuePair<AudioClip, float>>();

		public AudioSource() { sources.Add(this); }

		public bool isPlaying { get { return playing || shots.Count > 0; } }

		public void Play()
		{
			playing = clip != null;
			if (time >= (clip?.length ?? 0f))
				time = 0f;
		}

		public void Stop() { playing = false; time = 0f; }

		public void PlayOneShot(AudioClip shot)
		{
			if (shot != null)
				shots.Add(new KeyValuePair<AudioClip, float>(shot, 0f));
		}

		bool Audible { get { return !destroyed && enabled && gameObject.activeInHierarchy; } }

		/// <summary>Advances every playing source; called once a frame by the engine.</summary>
		internal static void Advance(float dt)
		{
			sources.RemoveAll(s => s.destroyed);
			if (AudioListener.pause)
				return;
			foreach (AudioSource s in sources)
			{
				if (!s.Audible)
					continue;
				if (s.playing)
				{
					s.time += dt;
					if (s.time >= s.clip.length)
						s.Stop();
				}
				for (int i = s.shots.Count - 1; i >= 0; i--)
				{
					float t = s.shots[i].Value + dt;
					if (t >= s.shots[i].Key.length)
						s.shots.RemoveAt(i);
					else
						s.shots[i] = new KeyValuePair<AudioClip, float>(s.shots[i].Key, t);
				}
			}
		}

		void Mix(float[] into)
		{
			if (playing)
				Add(into, clip, time, volume);
			foreach (var shot in shots)
				Add(into, shot.Key, shot.Value, volume);
		}

		static void Add(float[] into, AudioClip c, float at, float gain)
		{
			int end = (int)(at * c.frequency);
			for (int i = 0; i < into.Length; i++)
			{
				int k = end - into.Length + i;
				if (k >= 0 && k < c.data.Length)
					into[i] += c.data[k] * gain;
			}
		}

		internal static float[] Playing(int count)
		{
			float[] mix = new float[count];
			foreach (AudioSource s in sources)
				if (s.Audible)
					s.Mix(mix);
			return mix;
		}
	}

	public static class AudioListener
	{
		public static bool pause;

		/// <summary>Magnitudes of the playing mix's spectrum, in numSamples bins up to half the rate.</summary>
		public static float[] GetSpectrumData(int numSamples, int channel, FFTWindow window)
		{
			// The channel argument is ignored: every audible source is mixed into one mono signal
			// of 2 × numSamples samples, where Unity takes the spectrum of the given channel.
			int n = numSamples * 2;
			float[] mix = AudioSource.Playing(n);
			double[] re = new double[n], im = new double[n];
			for (int i = 0; i < n; i++)
				re[i] = mix[i] * (window == FFTWindow.Hamming ? 0.54 - 0.46 * Math.Cos(2 * Math.PI * i / (n - 1)) : 1.0);
			Fft(re, im);
			float[] spectrum = new float[numSamples];
			for (int i = 0; i < numSamples; i++)
				spectrum[i] = (float)(Math.Sqrt(re[i] * re[i] + im[i] * im[i]) / numSamples);
			return spectrum;
		}

		static void Fft(double[] re, double[] im)
		{
			int n = re.Length;
			for (int i = 1, j = 0; i < n; i++)
			{
				int bit = n >> 1;
				for (; (j & bit) != 0; bit >>= 1)
					j ^= bit;
				j ^= bit;
				if (i < j)
				{
					(re[i], re[j]) = (re[j], re[i]);
					(im[i], im[j]) = (im[j], im[i]);
				}
			}
			for (int len = 2; len <= n; len <<= 1)
			{
				double a = -2 * Math.PI / len;
				for (int i = 0; i < n; i += len)
					for (int k = 0; k < len / 2; k++)
					{
						double c = Math.Cos(a * k), s = Math.Sin(a * k);
						double xr = re[i + k + len / 2] * c - im[i + k + len / 2] * s;
						double xi = re[i + k + len / 2] * s + im[i + k + len / 2] * c;
						re[i + k + len / 2] = re[i + k] - xr;
						im[i + k + len / 2] = im[i + k] - xi;
						re[i + k] += xr;
						im[i + k] += xi;
					}
			}
		}
	}
}
