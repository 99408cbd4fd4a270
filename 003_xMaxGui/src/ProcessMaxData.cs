/*
 * Expands a frame text such as "1,3,5-8,10-20:5" into a list of frame numbers and picks up to
 * three of them as key frames. caculateFrames builds an ArrayList of boxed ints, which
 * caculateKeyFrames then reads by position.
 */
using System;
using System.Collections;
using System.Linq;
using ManagedServices;

public static class ProcessMaxData {
    /// <summary>
    /// frames must be non-null. Parts keep their input order and duplicates are not removed. An
    /// empty part, as from a trailing comma, or any part that is not a number makes int.Parse throw
    /// FormatException.
    /// </summary>
    public static ArrayList caculateFrames(string frames) {
        ArrayList frameNumbersArrayList = new ArrayList();
        string[] framesArray = frames.Split(',');
        foreach (string f in framesArray) {
            // Any part containing a hyphen is read as a range, so a negative single frame such as
            // "-5" splits into an empty start and throws.
            if (f.Contains("-")) { //存在格式1-100:2
                if (f.Contains(":")) {
                    string[] threeArray = f.Split(':');
                    string front = threeArray[0];
                    // Only steps of 1 or more advance the loop; a zero or negative step throws
                    // FormatException like any other bad part.
                    int frameBy = int.Parse(threeArray[1]);
                    if (frameBy < 1) throw new FormatException("frame step must be 1 or more: " + f);
                    string[] twoArray = front.Split('-');
                    int startFrame = int.Parse(twoArray[0]);
                    int endFrame = int.Parse(twoArray[1]);
                    // Example: "1-10:3" adds 1, 4, 7 and 10. A range whose end is below its start
                    // adds nothing.
                    for (int i = startFrame; i <= endFrame; i = i + frameBy)
                    {
                        frameNumbersArrayList.Add(i);
                    }
                }
                else { //格式1-10
                    string[] strToStrArray = f.Split('-');
                    int startNumber = int.Parse(strToStrArray[0]);
                    int endNumber = int.Parse(strToStrArray[1]);
                    for (int i = startNumber; i <= endNumber; i++) {
                        frameNumbersArrayList.Add(i);
                    }
                }
            } else {  //格式1,2,3 or 1,3,6
                frameNumbersArrayList.Add(int.Parse(f));
            }
        }
        Console.WriteLine("Frames Count:"+ frameNumbersArrayList.Count.ToString());
        return frameNumbersArrayList;
    }

    /// <summary>
    /// Picks by list position, not by value: the first element, the element at index Count/2, and
    /// the last. For [1, 4, 7, 10], Count/2 is 2, which gives "1,7,10". An empty list returns "".
    /// Each element is turned into text and parsed back to int.
    /// </summary>
    public static string caculateKeyFrames(ArrayList frameNumbersArrayList) {
        String keyFrames = "";
        if (frameNumbersArrayList.Count >=3)  //大于3
        {
            int middleFrame = int.Parse(frameNumbersArrayList[frameNumbersArrayList.Count / 2].ToString());
            int firstFrame = int.Parse(frameNumbersArrayList[0].ToString());
            int lastFrame = int.Parse(frameNumbersArrayList[frameNumbersArrayList.Count - 1].ToString());
            keyFrames = keyFrames + firstFrame.ToString() + "," + middleFrame.ToString() + "," + lastFrame.ToString();
        }
        else if (frameNumbersArrayList.Count == 2)
        {
            int firstFrame = int.Parse(frameNumbersArrayList[0].ToString());
            int lastFrame = int.Parse(frameNumbersArrayList[frameNumbersArrayList.Count - 1].ToString());
            keyFrames = keyFrames + firstFrame.ToString() + "," + lastFrame.ToString();
        }
        else if (frameNumbersArrayList.Count == 1)
        {
            int Frame = int.Parse(frameNumbersArrayList[0].ToString());
            keyFrames += Frame.ToString();
            
        }

        return keyFrames;
    }
}
