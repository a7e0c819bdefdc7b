namespace Dramevan.Web.Helpers.VideoWriter
{
    /// <summary>The reader's second set of events, for ExportVideoWriter.WriteUsingFfmpeg: the same reading, raised to the Ffmpeg* handlers.</summary>
    public partial class DramevanReader
    {
        public event FfmpegDeliverSampleHandler FfmpegDeliverSample;
        public event FfmpegDoneHandler FfmpegDone;
        public event FfmpegStartSequenceHandler FfmpegStartSequence;
        public event FfmpegGetVideoSecondaryHandler FfmpegGetVideoSecondary;

        public void FfmpegStart()
        {
            StartSequence += () => FfmpegStartSequence();
            DeliverSample += (sample, fs, offsets, sizes) => FfmpegDeliverSample(sample, fs, offsets, sizes);
            Done += (sequenceParameters, pictureParameters) => FfmpegDone(sequenceParameters, pictureParameters);
            GetVideoSecondary += (secondary, privateData) => FfmpegGetVideoSecondary(secondary, privateData);
            Start();
        }
    }
}
