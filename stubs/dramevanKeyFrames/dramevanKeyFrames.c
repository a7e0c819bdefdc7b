/* Stand-in for the native dramevanKeyFrames.dll: the key-frame pictures of a .dramevan recording, of which the server makes
 * a simulation's snapshot (011 SimulationFileHandler.CreateSnaphot). It reads the recording's pages as the server's
 * Dramevan.Storage reader does (index page: file type, page size; data pages: segments of stream, type, sequence,
 * size | padding << 20, data, 4-byte trailer; a sample: start, duration, channel, type, size, data) and hands back the
 * first whole picture sample from pcntPos percent of the data pages on. The stand-in engine records MJPEG, so a picture
 * is a JPEG file that the caller's Bitmap reads. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

#define SEGMENT_HEADER 16
#define SEGMENT_OVERHEAD 20
#define SAMPLE_HEADER 20
#define TYPE_DATA 0x61746164u /* "data" */

static unsigned char *picture;
static unsigned char *pictures[1];

static uint32_t u32(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

/* the first sample of the page that lies whole in one segment; its data is copied to picture */
static int first_whole_sample(const unsigned char *page, uint32_t pageSize, int *length)
{
    uint32_t pos = 0;
    while (pos + SEGMENT_OVERHEAD <= pageSize)
    {
        uint32_t sizeAndPadding = u32(page + pos + 12);
        uint32_t size = sizeAndPadding & 0x000fffff, padding = sizeAndPadding >> 20;
        if (size < SEGMENT_OVERHEAD || pos + size > pageSize)
            return 0;
        uint32_t chunk = size - SEGMENT_OVERHEAD - padding;
        if (u32(page + pos + 4) == TYPE_DATA && u32(page + pos + 8) == 0 && chunk >= SAMPLE_HEADER)
        {
            uint32_t dataSize = u32(page + pos + SEGMENT_HEADER + 16);
            if (SAMPLE_HEADER + dataSize <= chunk && dataSize > 0)
            {
                picture = malloc(dataSize);
                memcpy(picture, page + pos + SEGMENT_HEADER + SAMPLE_HEADER, dataSize);
                *length = (int)dataSize;
                return 1;
            }
        }
        pos += size;
    }
    return 0;
}

void *GetKeyFrameBitmaps(const char *dramevanFile, int32_t pcntPos, int32_t *numBitmaps, int32_t *bitmapLen)
{
    *bitmapLen = 0;
    FILE *file = fopen(dramevanFile, "rb");
    unsigned char head[20];
    if (file == NULL || fread(head, 1, sizeof head, file) != sizeof head)
    {
        if (file != NULL)
            fclose(file);
        *numBitmaps = 0;
        return NULL;
    }
    uint32_t pageSize = u32(head + 16);
    fseek(file, 0, SEEK_END);
    long pages = pageSize ? ftell(file) / pageSize : 0;
    int found = 0;
    if (pages > 1)
    {
        unsigned char *page = malloc(pageSize);
        long first = 1 + (pages - 2) * (pcntPos < 0 ? 0 : pcntPos > 100 ? 100 : pcntPos) / 100;
        for (long n = 0; n < pages - 1 && !found; n++)
        {
            long number = 1 + (first - 1 + n) % (pages - 1);
            fseek(file, number * (long)pageSize, SEEK_SET);
            if (fread(page, 1, pageSize, file) == pageSize)
                found = first_whole_sample(page, pageSize, bitmapLen);
        }
        free(page);
    }
    fclose(file);
    *numBitmaps = found;
    pictures[0] = picture;
    return found ? pictures : NULL;
}

void FreeBitmapData(void)
{
    free(picture);
    picture = NULL;
}
