/*
 * Records a race to a binary file and reads it back for replay. While recording, UpdateRecode
 * samples every car about every fpsDeltaTime seconds into the shared _data buffer. It writes the
 * header on the first sample and appends the buffer to the file whenever another frame might not
 * fit. WriteRecodeEnd flushes the rest, appends an "END" marker and patches the lap times into the
 * header. For replay, ReadRecodeHead checks the header and marker and fills the car table, then
 * ReadRecodeBody is called repeatedly with the replay time and returns the frame covering it. Init
 * or PlayReset must run first, and both directions share _data, so one instance serves one
 * direction at a time.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
public class Playback
{
    /// <summary>
    /// Once WriteFile has appended at least this many bytes (5 MiB) in total, UpdateRecode drops
    /// the buffer and deletes the recording.
    /// </summary>
    private const int FPS_BUFFER_LIMIT_LENGTH = 5242880;
    /// <summary>
    /// Byte offset of the lap-time slots in the header, after the count byte, the 4-byte track id,
    /// the direction byte and the lap-count byte.
    /// </summary>
    private const int FPS_BUFFER_HEAD_LENGTH_1 = 7;
    /// <summary>
    /// Fixed header size: those 7 bytes plus three 4-byte lap-time slots, so the per-car records
    /// start at offset 19.
    /// </summary>
    private const int FPS_BUFFER_HEAD_LENGTH = 19;
    /// <summary>
    /// Per-car header record: car id int, paint int, top speed float and a 50-byte name, 4 + 4 + 4
    /// + 50 = 62 bytes, stored at 19 + carId * 62.
    /// </summary>
    private const int FPS_BUFFER_EACH_HEAD_LENGTH = 62;
    /// <summary>
    /// Name width in bytes; as UTF-16 this holds at most 25 code units, and longer names are cut.
    /// </summary>
    private const int FPS_BUFFER_EACH_NAME_LENGTH = 50;
    /// <summary>
    /// Largest per-car frame record: flags 1 + position 12 + rotation 12 + body angle 2 + steer 1 =
    /// 28; a hidden car takes only 13.
    /// </summary>
    private const int FPS_BUFFER_BODY_LENGTH = 28;
    /// <summary>
    /// Per-frame bytes outside the car records: a 4-byte timestamp plus 6 bytes of player data
    /// (three progress bytes, a speed ushort and a nitro byte).
    /// </summary>
    private const int FPS_BUFFER_BODY_HEAD_LENGTH = 10;
    /// <summary>
    /// The end marker fills the file's last 10 bytes; ReadRecodeBody also uses this value as a
    /// frame's fixed part, which equals the 10 above.
    /// </summary>
    private const int FPS_BUFFER_END_LENGTH = 10;
    private const string PLAYBACK_RECODE_FILE_END = "END";
    private string PLAYBACK_RECODE_FILE_NAME = "recode.bin";
    /// <summary>
    /// Size of the write buffer and of each read window (1 MiB).
    /// </summary>
    private const int FPS_MAX_LENGTH = 1048576;
    /// <summary>
    /// Shared by every method: while recording it holds the header, body frames, end marker and lap
    /// times in turn; while reading it holds header pieces or the current body window.
    /// </summary>
    private byte[] _data;
    /// <summary>
    /// Sampling interval in seconds; 0.03 gives about 33 frames per second.
    /// </summary>
    public float fpsDeltaTime = 3.000000e-002f;
    /// <summary>
    /// AI cars further than this along the track from the player are written as hidden, without
    /// rotation, angle or steer.
    /// </summary>
    public float carHideDistance = 1.000000e+002f;
    private int fpsCountTotal;
    /// <summary>
    /// Write cursor into _data for body frames; reset to 0 after each flush.
    /// </summary>
    private int fpsBufferUsed;
    private float fpsDeltaTimeCount;
    private WMCar[] wmcar;
    private RaceGhostManager raceManager;
    /// <summary>
    /// Bytes of body already passed by earlier read windows, so the current window starts at the
    /// body offset plus regionTotal in the file.
    /// </summary>
    private int regionTotal;
    /// <summary>
    /// Read cursor inside the current window.
    /// </summary>
    private int searchStart;
    /// <summary>
    /// Running total of bytes appended by WriteFile.
    /// </summary>
    private int sizeLimit;
    private bool writeEnd;
    private bool firstRead;
    private bool readEnd;
    /// <summary>
    /// Last frame returned or remembered by ReadRecodeBody; prewFpsIndex is the window offset just
    /// after it, used to step back one frame.
    /// </summary>
    private ArrayList prewList;
    private int prewFpsIndex;
    private UnityEngine.Vector3 tempVector = UnityEngine.Vector3.zero;
    /// <summary>
    /// The single recording file that every read and write uses.
    /// </summary>
    public static string Filepath = Application.persistentDataPath + "/recode.bin";
    public static string UploadPath = Application.persistentDataPath + "/recode.z7";
    /// <summary>
    /// Result codes of the two read methods; NONE means data was produced and END that the body is
    /// exhausted.
    /// </summary>
    public enum ReadError
    {
        READ_ERROR_NONE,
        READ_ERROR_FILE_NOT_EXITS,
        READ_ERROR_OUT_OF_MEMORY,
        READ_ERROR_NOT_COMPLETE,
        READ_ERROR_PARAMS,
        READ_ERROR_END,
        READ_ERROR_UNKNOW
    }
    /// <summary>
    /// Resets all recording and reading state and caches the race manager; without this call
    /// raceManager stays null and UpdateRecode does nothing.
    /// </summary>
    public void Init()
    {
        this.fpsCountTotal = 0;
        this.fpsBufferUsed = 0;
        this.fpsDeltaTimeCount = 0f;
        this.searchStart = 0;
        this.regionTotal = 0;
        this.prewFpsIndex = 0;
        this.sizeLimit = 0;
        this.writeEnd = false;
        this.firstRead = true;
        this.readEnd = false;
        this.raceManager = (RaceGhostManager)RaceManager.instance;
    }
    public bool IsReadEnd()
    {
        return this.readEnd;
    }
    /// <summary>
    /// Builds a byte with one bit per eat-time entry, highest bit for index 0, set when that entry
    /// is zero or below. Example: times {0, 2.5, -1} give 128 | 32 = 160.
    /// </summary>
    private byte GetNitroState()
    {
        float[] eatTimes = this.raceManager.npm.GetEatTimes();
        byte result = 0;
        byte[] array = new byte[]{128, 64, 32, 16, 8, 4, 2, 1};
        for (int i = 0; i < eatTimes.Length; i++)
        {
            if (Convert.ToDouble(eatTimes[i]) <= 0.0)
            {
                result |= array[i];
            }
        }
        return result;
    }
    /// <summary>
    /// Reverse of GetNitroState: expands the byte into eight 0/1 ints, highest bit first, so 160
    /// yields 1,0,1,0,0,0,0,0 and list index i matches eat-time index i.
    /// </summary>
    private void ReadNitroState(byte v, ref ArrayList nitroList)
    {
        byte[] array = new byte[]{128, 64, 32, 16, 8, 4, 2, 1};
        if (nitroList != null && nitroList.Count > 0)
        {
            nitroList.Clear();
        }
        for (int i = 0; i < 8; i++)
        {
            nitroList.Add((((int)v & (int)array[i]) == 0) ? 0 : 1);
        }
    }
    public void UpdateRecode(bool force = false)
    {
        if (this.raceManager == null || !RaceGhostManager.NeedPlayBack)
        {
            return;
        }
        // Past the size limit the recording is abandoned: the buffer is dropped and the file
        // deleted, and later calls stop here until Init or PlayReset clears sizeLimit.
        if (this.sizeLimit >= FPS_BUFFER_LIMIT_LENGTH)
        {
            this._data = null;
            this.DeleteRecodeFile();
            return;
        }
        // Set by WriteRecodeEnd so that no frames follow the end marker.
        if (this.writeEnd)
        {
            return;
        }
        this.fpsDeltaTimeCount += Time.deltaTime;
        if ((force || this.fpsDeltaTimeCount >= this.fpsDeltaTime))
        {
            if (force)
            {
                this.fpsDeltaTimeCount = 0f;
            }
            else
            {
                // Subtracting rather than zeroing keeps the leftover time: a count of 0.035 gives
                // a frame and carries 0.005 into the next one. A forced frame restarts the count.
                this.fpsDeltaTimeCount -= this.fpsDeltaTime;
            }
            // The first sample writes the header, which allocates _data, deletes any old file and
            // takes the car list. The header is then on disk, so body frames reuse the buffer from
            // offset 0.
            if (this.fpsCountTotal == 0)
            {
                this.WriteRecodeHead();
            }
            this.fpsCountTotal++;
            if (this._data == null)
            {
                return;
            }
            // Flushes before a frame if its largest possible size (10 + cars * 28) could reach the
            // buffer end, so a frame is never split across writes.
            if (this.fpsBufferUsed + FPS_BUFFER_BODY_HEAD_LENGTH + this.wmcar.Length * FPS_BUFFER_BODY_LENGTH >= FPS_MAX_LENGTH)
            {
                this.WriteRecodeBody();
            }
            // Frame timestamp: the player's total race time.
            this.RecodeFloat(ref this.fpsBufferUsed, this.raceManager.racer.totalTime);
            int num = -1;
            // The outer loop runs over car ids 0..n-1 and the inner loop finds the car with each
            // id, so records appear in id order, the same order as the header table.
            for (int i = 0; i < this.wmcar.Length; i++)
            {
                for (int j = 0; j < this.wmcar.Length; j++)
                {
                    if (i == this.wmcar[j].carId)
                    {
                        bool flag = false;
                        if (this.wmcar[j].IsAutoDriver)
                        {
                            // Hiding is decided only for AI cars, by their distance along the
                            // track from the player.
                            float num2 = this.wmcar[j].PassDistance - this.raceManager.racer.PassDistance;
                            if (Mathf.Abs(num2) > this.carHideDistance)
                            {
                                flag = true;
                            }
                        }
                        // Flags: 128 visible, 64 player's black light, 32 camera radial blur, 16
                        // drifting; the low bits take currentEffectNitros, which the reader masks
                        // with 7.
                        byte b = 0;
                        if (!flag)
                        {
                            b |= 128;
                        }
                        if (!this.wmcar[j].IsAutoDriver && this.wmcar[j].IsBlackLightOn)
                        {
                            b |= 64;
                        }
                        if (this.raceManager.carCamera.radialBlur.enabled)
                        {
                            b |= 32;
                        }
                        if (this.wmcar[j].IsDrift)
                        {
                            b |= 16;
                        }
                        b |= (byte)this.wmcar[j].currentEffectNitros;
                        this.RecodeByte(ref this.fpsBufferUsed, b);
                        this.RecodeVector(ref this.fpsBufferUsed, this.wmcar[j].carTransform.position);
                        if (!flag)
                        {
                            ushort num3 = 0;
                            this.RecodeVector(ref this.fpsBufferUsed, this.wmcar[j].carTransform.eulerAngles);
                            // Offset by 90 and scaled by 100 into a ushort, truncating: 12.5
                            // degrees becomes 10250 and reads back as 10250 / 100 - 90 = 12.5.
                            num3 = (ushort)((this.wmcar[j].BodyRotationAngle + 90f) * 100f);
                            this.Recodeushort(ref this.fpsBufferUsed, num3);
                            // Steer is scaled by 100 into one byte, so 0.45 becomes 45.
                            this.RecodeByte(ref this.fpsBufferUsed, (byte)(this.wmcar[j].carSteer * 100f));
                        }
                        // The last non-AI car found supplies the player data written after all car
                        // records.
                        if (!this.wmcar[j].IsAutoDriver)
                        {
                            num = j;
                        }
                        break;
                    }
                }
            }
            // Six player bytes follow the car records, and ReadRecodeBody reads them as part of
            // the last car's entry. Progress values 0..1 become 0..100, and speed keeps two
            // decimals up to 655.35.
            if (num != -1)
            {
                this.RecodeByte(ref this.fpsBufferUsed, (byte)(((WMCar_Hero)this.wmcar[num]).driftNitro.GetProgress() * 100f));
                this.RecodeByte(ref this.fpsBufferUsed, (byte)(((WMCar_Hero)this.wmcar[num]).stockNitro.GetCoolTimeProgress() * 100f));
                this.RecodeByte(ref this.fpsBufferUsed, (byte)(((WMCar_Hero)this.wmcar[num]).stockNitro.GetProgress() * 100f));
                this.Recodeushort(ref this.fpsBufferUsed, (ushort)(this.wmcar[num].carSpeedKM * 100f));
                byte v = this.GetNitroState();
                this.RecodeByte(ref this.fpsBufferUsed, v);
            }
        }
    }
    /// <summary>
    /// Same reset as Init, but it keeps the cached race manager. firstRead = true makes the next
    /// ReadRecodeBody load from the start of the body.
    /// </summary>
    public void PlayReset()
    {
        this.fpsCountTotal = 0;
        this.fpsBufferUsed = 0;
        this.fpsDeltaTimeCount = 0f;
        this.searchStart = 0;
        this.regionTotal = 0;
        this.sizeLimit = 0;
        this.prewFpsIndex = 0;
        this.writeEnd = false;
        this.firstRead = true;
        this.readEnd = false;
    }
    /// <summary>
    /// Wraps an angle into [0, 360) by whole turns, so -30 becomes 330 and 725 becomes 5.
    /// </summary>
    private float CapAngle(float angle)
    {
        if (angle < 0f)
        {
            while (true)
            {
                angle += 360f;
                if (angle >= 0f)
                {
                    break;
                }
            }
        }
        else if (angle >= 360f)
        {
            while (true)
            {
                angle -= 360f;
                if (angle < 360f)
                {
                    break;
                }
            }
        }
        return angle;
    }
    /// <summary>
    /// These helpers write or read at index in _data and advance it by the value's size.
    /// BitConverter uses the machine's byte order, so the file carries that order.
    /// </summary>
    private void RecodeVector(ref int index, Vector3 v)
    {
        byte[] bytes = BitConverter.GetBytes(v.x);
        this._data[index++] = bytes[0];
        this._data[index++] = bytes[1];
        this._data[index++] = bytes[2];
        this._data[index++] = bytes[3];
        bytes = BitConverter.GetBytes(v.y);
        this._data[index++] = bytes[0];
        this._data[index++] = bytes[1];
        this._data[index++] = bytes[2];
        this._data[index++] = bytes[3];
        bytes = BitConverter.GetBytes(v.z);
        this._data[index++] = bytes[0];
        this._data[index++] = bytes[1];
        this._data[index++] = bytes[2];
        this._data[index++] = bytes[3];
    }
    private Vector3 ReadVector(ref int index)
    {
        Vector3 result = Vector3.zero;
        byte[] bytes = new byte[4];
        bytes[0] = this._data[index++];
        bytes[1] = this._data[index++];
        bytes[2] = this._data[index++];
        bytes[3] = this._data[index++];
        result.x = BitConverter.ToSingle(bytes, 0);
        bytes[0] = this._data[index++];
        bytes[1] = this._data[index++];
        bytes[2] = this._data[index++];
        bytes[3] = this._data[index++];
        result.y = BitConverter.ToSingle(bytes, 0);
        bytes[0] = this._data[index++];
        bytes[1] = this._data[index++];
        bytes[2] = this._data[index++];
        bytes[3] = this._data[index++];
        result.z = BitConverter.ToSingle(bytes, 0);
        return result;
    }
    private void Recodeushort(ref int index, ushort v)
    {
        byte[] bytes = BitConverter.GetBytes(v);
        this._data[index++] = bytes[0];
        this._data[index++] = bytes[1];
    }
    private ushort Readushort(ref int index)
    {
        byte[] value = new byte[2];
        value[0] = this._data[index++];
        value[1] = this._data[index++];
        return BitConverter.ToUInt16(value, 0);
    }
    private void RecodeFloat(ref int index, float v)
    {
        byte[] bytes = BitConverter.GetBytes(v);
        this._data[index++] = bytes[0];
        this._data[index++] = bytes[1];
        this._data[index++] = bytes[2];
        this._data[index++] = bytes[3];
    }
    private float ReadFloat(ref int index)
    {
        byte[] value = new byte[4];
        value[0] = this._data[index++];
        value[1] = this._data[index++];
        value[2] = this._data[index++];
        value[3] = this._data[index++];
        return BitConverter.ToSingle(value, 0);
    }
    private void RecodeByte(ref int index, byte v)
    {
        this._data[index++] = v;
    }
    private byte ReadByte(ref int index)
    {
        return this._data[index++];
    }
    private void RecodeInt32(ref int index, int v)
    {
        byte[] bytes = BitConverter.GetBytes(v);
        this._data[index++] = bytes[0];
        this._data[index++] = bytes[1];
        this._data[index++] = bytes[2];
        this._data[index++] = bytes[3];
    }
    private int ReadInt32(ref int index)
    {
        byte[] value = new byte[4];
        value[0] = this._data[index++];
        value[1] = this._data[index++];
        value[2] = this._data[index++];
        value[3] = this._data[index++];
        return BitConverter.ToInt32(value, 0);
    }
    /// <summary>
    /// Writes the string as UTF-16 little-endian, cut or zero-padded to exactly count bytes; "END"
    /// with count 10 gives 6 bytes and then 4 zeros.
    /// </summary>
    private void RecodeString(ref int index, string str, int count)
    {
        byte[] bytes = System.Text.Encoding.Unicode.GetBytes(str);
        for (int i = 0; i < count; i++)
        {
            if (i < bytes.Length)
            {
                this._data[index++] = bytes[i];
            }
            else
            {
                this._data[index++] = 0;
            }
        }
    }
    /// <summary>
    /// Decodes count bytes as UTF-16; any zero padding stays in the result as '\0' characters.
    /// </summary>
    private string ReadString(ref int index, int count)
    {
        byte[] array = new byte[count];
        for (int i = 0; i < count; i++)
        {
            array[i] = this._data[index++];
        }
        return System.Text.Encoding.Unicode.GetString(array);
    }
    /// <summary>
    /// Appends length bytes of data to the file, creating it if missing, and adds length to
    /// sizeLimit so that UpdateRecode can enforce the size cap.
    /// </summary>
    private void WriteFile(string filepath, byte[] data, int length)
    {
        Stream fs;
        FileInfo recordFile = new FileInfo(filepath);
        if (!recordFile.Exists)
        {
            fs = recordFile.Create();
        }
        else
        {
            fs = recordFile.OpenWrite();
            fs.Seek(0L, SeekOrigin.End);
        }
        if (fs == null)
        {
            return;
        }
        fs.Write(data, 0, length);
        fs.Flush();
        fs.Close();
        fs.Dispose();
        this.sizeLimit += length;
    }
    private void DeleteRecodeFile()
    {
        if (File.Exists(Filepath))
        {
            File.Delete(Filepath);
        }
    }
    /// <summary>
    /// Allocates the 1 MiB buffer, deletes any previous file and writes the header: count, track
    /// id, direction (0 reverse, 1 otherwise), lap count, three zeroed lap-time slots and one
    /// 62-byte record per car. With 3 cars that is 19 + 3 * 62 = 205 bytes.
    /// </summary>
    private void WriteRecodeHead()
    {
        this._data = null;
        this._data = new byte[FPS_MAX_LENGTH];
        if (this._data == null)
        {
            return;
        }
        this.DeleteRecodeFile();
        int num = 0;
        this.wmcar = this.raceManager.cars;
        this.RecodeByte(ref num, (byte)this.wmcar.Length);
        this.RecodeInt32(ref num, RaceManager.levelConfig.info.TrackInfo.GID);
        this.RecodeByte(ref num, (byte)((RaceManager.levelConfig.direction == RaceConst.RoadDirection.Reverse) ? 0 : 1));
        this.RecodeByte(ref num, (byte)RaceManager.levelConfig.circles);
        this.RecodeFloat(ref num, 0f);
        this.RecodeFloat(ref num, 0f);
        this.RecodeFloat(ref num, 0f);
        for (int i = 0; i < this.wmcar.Length; i++)
        {
            // Each record lands at 19 + carId * 62, whatever the loop index; num advances 62 per
            // car to give the length written.
            int index = this.wmcar[i].carId * FPS_BUFFER_EACH_HEAD_LENGTH + FPS_BUFFER_HEAD_LENGTH;
            this.RecodeInt32(ref index, this.wmcar[i].carGid);
            this.RecodeInt32(ref index, this.wmcar[i].carPaint);
            this.RecodeFloat(ref index, this.wmcar[i].topSpeed);
            this.RecodeString(ref index, this.wmcar[i].playerName, FPS_BUFFER_EACH_NAME_LENGTH);
            num += FPS_BUFFER_EACH_HEAD_LENGTH;
        }
        this.WriteFile(Filepath, this._data, num);
    }
    private void WriteRecodeBody()
    {
        this.WriteFile(Filepath, this._data, this.fpsBufferUsed);
        this.fpsBufferUsed = 0;
    }
    /// <summary>
    /// Finishes a recording. writeEnd stops further samples, remaining frames are flushed, the
    /// 10-byte "END" marker is appended and lap times are patched into the header. ReadRecodeHead
    /// reports NOT_COMPLETE for a file that never got the marker.
    /// </summary>
    public void WriteRecodeEnd()
    {
        if (this._data == null || !RaceGhostManager.NeedPlayBack)
        {
            return;
        }
        this.writeEnd = true;
        this.WriteRecodeBody();
        int index = 0;
        this.RecodeString(ref index, PLAYBACK_RECODE_FILE_END, FPS_BUFFER_END_LENGTH);
        this.WriteFile(Filepath, this._data, FPS_BUFFER_END_LENGTH);
        this.WriteTimeRecoder();
    }
    /// <summary>
    /// Writes one float per lap from the player's time records at file offset 7. OpenWrite does not
    /// truncate, so only those bytes change; the header reserves three slots there.
    /// </summary>
    private void WriteTimeRecoder()
    {
        int num = 0;
        for (int i = 0; i < RaceManager.levelConfig.circles; i++)
        {
            this.RecodeFloat(ref num, this.raceManager.racer.timeRecords[i]);
        }
        Stream fs;
        FileInfo recordFile = new FileInfo(Filepath);
        if (!recordFile.Exists)
        {
            fs = recordFile.Create();
        }
        else
        {
            fs = recordFile.OpenWrite();
            fs.Seek(FPS_BUFFER_HEAD_LENGTH_1, SeekOrigin.Begin);
        }
        fs.Write(this._data, 0, num);
        fs.Flush();
        fs.Close();
        fs.Dispose();
    }
    /// <summary>
    /// Reads the 19-byte fixed header and rejects a car count of zero, a negative track id or zero
    /// laps with UNKNOW. It then checks the last 10 bytes for "END" and reads carNum 62-byte
    /// records into the four lists in car-id order.
    /// </summary>
    public Playback.ReadError ReadRecodeHead(ref int carNum, ref int dir, ref int roadGId, ref int circles, ref ArrayList times, ref ArrayList carGID, ref ArrayList paint, ref ArrayList name, ref ArrayList topSpeed)
    {
        if (carGID == null || paint == null || name == null || topSpeed == null)
        {
            return Playback.ReadError.READ_ERROR_PARAMS;
        }
        carNum = 0;
        if (carGID.Count > 0)
        {
            carGID.Clear();
        }
        if (paint.Count > 0)
        {
            paint.Clear();
        }
        if (name.Count > 0)
        {
            name.Clear();
        }
        if (topSpeed.Count > 0)
        {
            topSpeed.Clear();
        }
        FileInfo recordFile = new FileInfo(Filepath);
        if (!recordFile.Exists)
        {
            return Playback.ReadError.READ_ERROR_FILE_NOT_EXITS;
        }
        Stream fs = recordFile.OpenRead();
        if (fs == null)
        {
            return Playback.ReadError.READ_ERROR_UNKNOW;
        }
        int index = 0;
        this._data = null;
        this._data = new byte[FPS_BUFFER_HEAD_LENGTH];
        fs.Read(this._data, 0, FPS_BUFFER_HEAD_LENGTH);
        carNum = this.ReadByte(ref index);
        if (carNum <= 0)
        {
            fs.Close();
            fs.Dispose();
            return Playback.ReadError.READ_ERROR_UNKNOW;
        }
        roadGId = this.ReadInt32(ref index);
        if (roadGId < 0)
        {
            fs.Close();
            fs.Dispose();
            return Playback.ReadError.READ_ERROR_UNKNOW;
        }
        dir = this.ReadByte(ref index);
        circles = this.ReadByte(ref index);
        if (circles <= 0)
        {
            fs.Close();
            fs.Dispose();
            return Playback.ReadError.READ_ERROR_UNKNOW;
        }
        // Lap times start at offset 7 within the 19-byte block read above.
        for (int i = 0; i < circles; i++)
        {
            float item = this.ReadFloat(ref index);
            times.Add(item);
        }
        this._data = null;
        this._data = new byte[FPS_BUFFER_HEAD_LENGTH];
        index = 0;
        fs.Seek(recordFile.Length - FPS_BUFFER_END_LENGTH, SeekOrigin.Begin);
        fs.Read(this._data, 0, FPS_BUFFER_END_LENGTH);
        string text = this.ReadString(ref index, FPS_BUFFER_END_LENGTH);
        // StartsWith tolerates the zero padding after "END"; a missing marker means the recording
        // was never finished.
        if (!text.StartsWith(PLAYBACK_RECODE_FILE_END))
        {
            fs.Close();
            fs.Dispose();
            return Playback.ReadError.READ_ERROR_NOT_COMPLETE;
        }
        this._data = null;
        this._data = new byte[carNum * FPS_BUFFER_EACH_HEAD_LENGTH];
        if (this._data == null)
        {
            fs.Close();
            fs.Dispose();
            return Playback.ReadError.READ_ERROR_OUT_OF_MEMORY;
        }
        fs.Seek(FPS_BUFFER_HEAD_LENGTH, SeekOrigin.Begin);
        fs.Read(this._data, 0, carNum * FPS_BUFFER_EACH_HEAD_LENGTH);
        for (int i = 0; i < carNum; i++)
        {
            // Record i sits at i * 62 in this buffer, which matches 19 + carId * 62 in the file.
            index = i * FPS_BUFFER_EACH_HEAD_LENGTH;
            carGID.Add(this.ReadInt32(ref index));
            paint.Add(this.ReadInt32(ref index));
            topSpeed.Add(this.ReadFloat(ref index));
            name.Add(this.ReadString(ref index, FPS_BUFFER_EACH_NAME_LENGTH));
        }
        fs.Close();
        fs.Dispose();
        return Playback.ReadError.READ_ERROR_NONE;
    }
    /// <summary>
    /// Reads the 4-byte frame timestamp at start and advances it, the same as ReadFloat.
    /// </summary>
    private float GetCurrentTime(ref int start)
    {
        byte[] value = new byte[4];
        value[0] = this._data[start++];
        value[1] = this._data[start++];
        value[2] = this._data[start++];
        value[3] = this._data[start++];
        return BitConverter.ToSingle(value, 0);
    }
    /// <summary>
    /// Puts one frame into pbdata for replay time time: carNum PBData entries, the last also
    /// carrying player data and the timestamp. Call it with non-decreasing times. It keeps the last
    /// returned frame and returns it until time reaches the next frame's timestamp. With frames at
    /// 0.00, 0.03 and 0.06, time 0.04 returns the 0.03 frame; time 0.05 then decodes 0.06, steps
    /// back and returns 0.03 again.
    /// </summary>
    public Playback.ReadError ReadRecodeBody(int carNum, float time, ref ArrayList pbdata, ref ArrayList nitroList, bool skip)
    {
        if (carNum <= 0 || pbdata == null)
        {
            return Playback.ReadError.READ_ERROR_PARAMS;
        }
        pbdata.Clear();
        if (this.readEnd)
        {
            return Playback.ReadError.READ_ERROR_END;
        }
        Stream fs = null;
        FileInfo recordFile = new FileInfo(Filepath);
        if (!recordFile.Exists)
        {
            return Playback.ReadError.READ_ERROR_FILE_NOT_EXITS;
        }
        int length = FPS_MAX_LENGTH;
        // Largest frame size, 10 + carNum * 28.
        int num = FPS_BUFFER_END_LENGTH + carNum * FPS_BUFFER_BODY_LENGTH;
        // File offset where the body starts, 19 + carNum * 62, which is 205 for 3 cars.
        int num2 = carNum * FPS_BUFFER_EACH_HEAD_LENGTH + FPS_BUFFER_HEAD_LENGTH;
        // File offset of the current window.
        int num3 = num2 + this.regionTotal;
        if (this.firstRead)
        {
            this._data = null;
            this.searchStart = 0;
            this.regionTotal = 0;
            this.firstRead = false;
            fs = recordFile.OpenRead();
            if (fs == null)
            {
                return Playback.ReadError.READ_ERROR_UNKNOW;
            }
            fs.Seek((long)num3, SeekOrigin.Begin);
            // The window is clipped so that it stops before the end marker.
            if (num3 + length > recordFile.Length - FPS_BUFFER_END_LENGTH)
            {
                length = (int)(recordFile.Length - FPS_BUFFER_END_LENGTH - num3);
            }
            this._data = new byte[length];
            fs.Read(this._data, 0, length);
        }
        // Reaching the end of the body sets readEnd, so later calls with valid arguments return
        // END at once.
        if (num3 + this.searchStart >= recordFile.Length - FPS_BUFFER_END_LENGTH)
        {
            this.readEnd = true;
            return Playback.ReadError.READ_ERROR_END;
        }
        // Slides the window forward to the cursor when a largest-size frame may no longer fit,
        // unless the window already reaches the end of the body. The consumed part is added to
        // regionTotal.
        if (this.searchStart + num >= length && (long)(num3 + this._data.Length) != recordFile.Length - FPS_BUFFER_END_LENGTH)
        {
            num3 = num2 + this.regionTotal + this.searchStart;
            this.regionTotal += this.searchStart;
            this._data = null;
            this.searchStart = 0;
            // prewFpsIndex referred to the old window, so it is cleared.
            this.prewFpsIndex = 0;
            fs = recordFile.OpenRead();
            if (fs == null)
            {
                return Playback.ReadError.READ_ERROR_UNKNOW;
            }
            fs.Seek((long)num3, SeekOrigin.Begin);
            if (num3 + length > recordFile.Length - FPS_BUFFER_END_LENGTH)
            {
                length = (int)(recordFile.Length - FPS_BUFFER_END_LENGTH - num3);
            }
            this._data = new byte[length];
            fs.Read(this._data, 0, length);
        }
        if (this._data == null)
        {
            fs.Close();
            fs.Dispose();
            return Playback.ReadError.READ_ERROR_OUT_OF_MEMORY;
        }
        // In the last window frames may start anywhere. Elsewhere they start only up to one
        // largest-frame size before the end, so a frame is never decoded past the loaded bytes.
        int num4 = (num3 + this._data.Length == recordFile.Length - FPS_BUFFER_END_LENGTH) ? this._data.Length : (this._data.Length - num);
        while (this.searchStart < num4)
        {
            if (pbdata.Count > 0)
            {
                pbdata.Clear();
            }
            float currentTime = this.GetCurrentTime(ref this.searchStart);
            for (int i = 0; i < carNum; i++)
            {
                PBData pbdata2 = new PBData();
                byte v = this.ReadByte(ref this.searchStart);
                pbdata2.World = this.ReadVector(ref this.searchStart);
                // A hidden car's record has only flags and position, so the other fields are read
                // only when bit 128 is set.
                pbdata2.Hide = ((int)(v & 128) == 0);
                if (!pbdata2.Hide)
                {
                    pbdata2.CarBrake = (((int)v & 64) != 0);
                    pbdata2.CarRadialBlur = (((int)v & 32) != 0);
                    pbdata2.IsDrift = (((int)v & 16) != 0);
                    pbdata2.FlagNitro = (int)(v & 7);
                    pbdata2.Rotate = this.ReadVector(ref this.searchStart);
                    pbdata2.DriftAngle = (float)this.Readushort(ref this.searchStart) / 100f - 90f;
                    pbdata2.CarSteer = (float)this.ReadByte(ref this.searchStart) / 100f;
                }
                // Player data and the timestamp go on the last entry, because the writer appended
                // them after all cars.
                if (i == carNum - 1)
                {
                    pbdata2.DriftNitroProgress = (float)this.ReadByte(ref this.searchStart) / 100f;
                    pbdata2.NitroCoolTime = (float)this.ReadByte(ref this.searchStart) / 100f;
                    pbdata2.StockNitroProgress = (float)this.ReadByte(ref this.searchStart) / 100f;
                    pbdata2.CurrentSpeed = (float)this.Readushort(ref this.searchStart) / 100f;
                    pbdata2.CurrentTime = currentTime;
                    v = this.ReadByte(ref this.searchStart);
                    this.ReadNitroState(v, ref nitroList);
                }
                pbdata.Add(pbdata2);
            }
            // With skip, frames stamped 0 are remembered but not returned, and the scan moves on.
            if (skip && currentTime == 0f)
            {
                if (this.prewList == null)
                {
                    this.prewList = new ArrayList();
                }
                this.prewList.Clear();
                this.prewList.AddRange(pbdata);
                this.prewFpsIndex = this.searchStart;
            }
            else
            {
                // At time 0 the first frame stamped 0 is returned.
                if (time == 0f && currentTime == 0f)
                {
                    if (this.prewList == null)
                    {
                        this.prewList = new ArrayList();
                    }
                    this.prewList.Clear();
                    this.prewList.AddRange(pbdata);
                    this.prewFpsIndex = this.searchStart;
                    break;
                }
                // When time falls between the remembered frame and this one, the cursor steps back
                // to just after the remembered frame and returns it, so this frame is decoded
                // again on the next call.
                if (time >= ((PBData)this.prewList[carNum - 1]).CurrentTime && time < currentTime)
                {
                    this.searchStart = this.prewFpsIndex;
                    pbdata.Clear();
                    pbdata.AddRange(this.prewList);
                    break;
                }
                // Once time reaches this frame, it is remembered and returned. If time is below
                // both timestamps, the loop goes on to the next frame.
                if (time >= currentTime)
                {
                    this.prewList.Clear();
                    this.prewList.AddRange(pbdata);
                    this.prewFpsIndex = this.searchStart;
                    break;
                }
            }
        }
        // The stream is open only when this call loaded a window.
        if (fs != null)
        {
            fs.Close();
            fs.Dispose();
        }
        // Also reached when the scan runs out of the window without a match; pbdata then holds the
        // last frame decoded, if any.
        return Playback.ReadError.READ_ERROR_NONE;
    }
}
