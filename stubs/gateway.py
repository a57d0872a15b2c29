#!/usr/bin/env python3
"""Stand-in for the ZigBee gateway (a device): plays its side of the serial protocol on
stdin/stdout, run by socat on a pty. It answers the PAN ID, channel and network-state queries
from its own settings, sends readings of simulated sensor nodes every couple of seconds with
drifting values, and stores a node's user-defined address when asked."""
import argparse
import os
import random
import select
import time

QUERY_PANID, QUERY_CHANNEL, QUERY_NETWORK, SET_USER_ADDRESS = 0x02, 0x09, 0x1D, 0x20


def fcs(data):
    check = 0
    for byte in data:
        check ^= byte
    return check


def split_tenths(value):
    """Whole part and tenths digit, both carrying the sign of the value: -2.5 gives -2 and 5."""
    tenths = round(abs(value) * 10)
    whole = tenths // 10 if value >= 0 else -(tenths // 10)
    return whole & 0xFF, tenths % 10


class Node:
    def __init__(self, address, user_address, temperature, humidity, battery):
        self.address, self.user_address = address, user_address
        self.base_temperature, self.base_humidity = temperature, humidity
        self.temperature, self.humidity, self.battery = temperature, humidity, battery

    def drift(self):
        self.temperature = min(max(self.temperature + random.uniform(-0.4, 0.4),
                                   self.base_temperature - 3), self.base_temperature + 3)
        self.humidity = min(max(self.humidity + random.uniform(-1, 1),
                                self.base_humidity - 10), self.base_humidity + 10)

    def packet(self):
        data = [*split_tenths(self.temperature), *split_tenths(self.humidity),
                self.address & 0xFF, self.address >> 8,
                self.user_address & 0xFF, self.user_address >> 8, self.battery]
        return bytes(data + [fcs(data)])


class Gateway:
    def __init__(self, panid, channel, network_open, nodes):
        self.panid, self.channel, self.network_open = panid, channel, network_open
        self.nodes = {node.address: node for node in nodes}
        self.received = b""

    def reply(self, command):
        if command == QUERY_PANID:
            d0, d1 = self.panid & 0xFF, self.panid >> 8
        elif command == QUERY_CHANNEL:
            d0, d1 = self.channel, 0
        elif command == QUERY_NETWORK:
            d0, d1 = int(self.network_open), 0
        else:
            return b""
        data = [0xFC, 0x03, command & 0xFF, command >> 8, d0, d1]
        return bytes(data + [fcs(data)])

    def set_user_address(self, frame):
        node = self.nodes.get(frame[4] | frame[5] << 8)
        if frame[2] != SET_USER_ADDRESS or frame[3] != 0 or node is None:
            return b""
        node.user_address = frame[6] | frame[7] << 8
        return bytes(frame)

    def feed(self, data):
        """Takes the program's bytes; returns the answers to every whole request among them."""
        self.received += data
        answers = []
        while True:
            start = self.received.find(0xFC)
            self.received = self.received[start:] if start >= 0 else b""
            if len(self.received) < 2:
                break
            size = {0x03: 7, 0x05: 9}.get(self.received[1], 0)
            if size and len(self.received) < size:
                break
            frame = self.received[:size]
            if not size or frame[-1] != fcs(frame[:-1]):
                # Not a request: look for the next FC.
                self.received = self.received[1:]
                continue
            self.received = self.received[size:]
            answers.append(self.reply(frame[2] | frame[3] << 8) if size == 7
                           else self.set_user_address(frame))
        return [answer for answer in answers if answer]


def main():
    parser = argparse.ArgumentParser(description=__doc__)
    parser.add_argument("--panid", type=lambda text: int(text, 0), default=0x1A2B)
    parser.add_argument("--channel", type=int, default=11)
    parser.add_argument("--network", type=int, choices=(0, 1), default=1, help="1: network open")
    parser.add_argument("--period", type=float, default=2.0, help="seconds between rounds")
    args = parser.parse_args()
    gateway = Gateway(args.panid, args.channel, args.network, [
        Node(0x3A01, 0x0001, 23.5, 45.0, 96),
        Node(0x3A02, 0x0002, 26.0, 60.0, 71),
        Node(0x3A03, 0x0003, -4.5, 80.0, 38),
    ])
    waiting, due = [], time.monotonic() + 1
    while True:
        readable, _, _ = select.select([0], [], [], max(0.0, due - time.monotonic()))
        if readable:
            data = os.read(0, 256)
            if not data:
                return
            for answer in gateway.feed(data):
                # Answers and readings keep apart, so that each reaches the program as a frame of
                # its own.
                os.write(1, answer)
                time.sleep(0.05)
                due = max(due, time.monotonic() + 0.3)
            continue
        if not waiting:
            waiting = list(gateway.nodes.values())
            for node in waiting:
                node.drift()
        os.write(1, waiting.pop(0).packet())
        due = time.monotonic() + (0.25 if waiting else args.period)


if __name__ == "__main__":
    main()
