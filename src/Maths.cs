/*
 * Static float helpers for constants, stepping a value toward a target, loose comparison, random
 * integers and rounding to a step.
 */
using UnityEngine;

[System.Serializable]
public class Maths {
	[System.NonSerialized]
	public static float EPSILON = 0.00001f;
	[System.NonSerialized]
	public static float PI_ON_180 = 0.017453292f;
	[System.NonSerialized]
	public static float TWO_PI = 6.28318548f;
	[System.NonSerialized]
	public static float BigNumber = 16777214;
	
	/// <summary>
	/// Moves by at most fSpeed*fDeltaTime without overshooting: from 0 toward 1 with speed 2 and dt
	/// 0.1 it returns 0.2.
	/// </summary>
	public static float InterpolateNumber(float fActualValue, float fTargetValue, float fSpeed, float fDeltaTime) {
		
		if (fTargetValue > fActualValue) {
			return Mathf.Min(fActualValue + fSpeed * fDeltaTime, fTargetValue);
		}
		else if (fTargetValue < fActualValue) {
			return Mathf.Max(fActualValue - fSpeed * fDeltaTime, fTargetValue);
		}				
		
		return fTargetValue;
	}

    /// <summary>
    /// Steps by a fraction of the remaining distance, so it slows near the target: 0 toward 10 with
    /// speed 5 and dt 0.1 gives 5. A step that would pass the target is clamped to it.
    /// </summary>
    public static float DeltaInterpolateTo(float fActualValue, float fTargetValue, float fDeltaTime, float fInterpSpeed) 
    {
	    if (fDeltaTime == 0)
	    {
		    return fActualValue;
	    }
	    else if (Mathf.Abs(fTargetValue - fActualValue) < 0.0001f)
	    {
		    return fTargetValue;
	    }

	    float fRange = fTargetValue - fActualValue;
	
	    float fSpeed = fInterpSpeed * fRange;
	    float fDelta = fSpeed * fDeltaTime;
	
	    if ((fDelta * fDelta) > (fRange * fRange))
	    {
		    fDelta = fRange;
	    }
	
	    if ((Mathf.Abs(fDelta)) <= 0.0001f)
	    {
		    return fTargetValue;
	    }
	
	    return (fActualValue + fDelta);
    }
	
	public static bool Approximately(float a, float b) {
		return (Mathf.Abs(a-b) < 0.1f);
	}
	
	/// <summary>
	/// Returns 0 to iRange-1; Min covers Random.value returning exactly 1.
	/// </summary>
	public static int RandomInt(int iRange) {
		return Mathf.Min(Mathf.FloorToInt(Random.value * iRange), iRange - 1);
	}
	
	
	public static float Clamp(float fNumber, float fMin, float fMax) {
		return Mathf.Clamp(fNumber,fMin, fMax);
	}
	
	/// <summary>
	/// Rounds to a multiple of fRoundPrecision: precision 0.25 turns 1.3 into 1.25.
	/// </summary>
	public static float Round(float fNumber, float fRoundPrecision) {

		float divisor = 1/fRoundPrecision;

		return Mathf.RoundToInt(fNumber*divisor)/divisor;
	}
}
