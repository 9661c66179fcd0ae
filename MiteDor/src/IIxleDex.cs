/*
 * Sets out the calls the viewer's forms make on a sensor, so any implementing class can serve
 * them. The settings form pairs getFilter with getFilterOptions by index, and getRDTRate with
 * setRDTRate.
 */
using System.IO;

namespace MiteDor
{
    // The sensor calls that the viewer makes, whatever the sensor is
    public interface IIxleDex
    {
        void bias();
        string[][] getCal();
        int getFilter();
        string[] getFilterOptions();
        string getLogCalInfoString();
        string getPortName();
        uint getRDTRate();
        string getSensorType();
        string GetSerialNumber();
        uint getStatus();
        void logData(StreamWriter sw, bool append = false);
        float[] readMaxRatings();
        float[] readNextFrame();
        void setFilter(int index);
        void setForceUnits(int idx);
        void setRDTRate(int rate);
        void setTorqueUnits(int idx);
        void stopLogData();
        void stopStreaming();
        void streamFT();
        void streamGage();
        void unbias();
    }
}
